/*
 * Declares an internal class that has no members.
 */
namespace ClassLibraryZALTEMEX
{
    class ZALTEMEXGlobalC_Delphi
    {
    }
}
