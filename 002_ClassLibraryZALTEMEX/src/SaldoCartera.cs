/*
 * Holds one available-credit value as a string and as a string array.
 */
namespace ClassLibraryZALTEMEX
{
    public class SaldoCartera
    {
        public string CupoDisponible { get; set; }
        public string[] CupoDisponible1 { get; set; }
    }
}
