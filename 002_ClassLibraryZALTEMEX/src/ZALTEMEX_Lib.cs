/*
 * Static helpers for numeric text: formatting with a period as decimal separator, lenient parsing
 * that falls back to 0, exact membership in a delimited list, extraction of digits from free text,
 * and Spanish wording of numbers. IntToText builds words recursively by splitting a value into
 * millions, thousands, hundreds, tens and units. ToText splits a double at its decimal point and
 * writes both parts as digits joined by "punto".
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ClassLibraryZALTEMEX
{
    public static class ZALTEMEX_Lib
    {
        /// <summary>
        /// With gvaldecimales true and a positive count, returns a period followed by that many
        /// zeros, e.g. "3" gives ".000". Any other case gives ".00". A non-numeric cantdecimales
        /// throws when gvaldecimales is true.
        /// </summary>
        public static string ZALTEMEX_RetornaCeros(string cantdecimales, bool gvaldecimales)
        {
            String valceros;

            if (gvaldecimales == true)
            {
                if (Convert.ToInt32(cantdecimales) > 0)
                {
                    valceros = ".";
                    for (int i = 1; i <= Convert.ToInt32(cantdecimales); i++)
                    {
                        valceros = valceros + "0";
                    }
                }
                else
                {
                    valceros = ".00";
                }
            }
            else
            {
                valceros = ".00";
            }
            return valceros;
        }

        /// <summary>
        /// Parses with the current culture; any conversion failure returns 0, so a bad value cannot
        /// be told apart from a real zero.
        /// </summary>
        public static double ZALTEMEX_Double(String vValue)
        {
            try
            {
                 return Convert.ToDouble(vValue);
            }
            catch (Exception )
            {
               return 0;
            }
        }

        /// <summary>
        /// The custom format has no group separator, so the only comma replaced is a culture's
        /// decimal comma; 1234.5 gives "1234.50".
        /// </summary>
        public static String FormatoNum(double pNum)
        {
            return pNum.ToString("########0.00").Replace(",", ".");
        }

        /// <summary>
        /// Every comma in the formatted text becomes a period, including group separators produced
        /// by vformato.
        /// </summary>
        public static String FormatoNum(double pNum, string vformato)
        {
            return pNum.ToString(vformato).Replace(",", ".");
        }


        /// <summary>
        /// Case-sensitive exact match against each piece; "B" in "A,B,C" with ',' returns true on
        /// the second piece. An empty vCadena yields one empty piece, so only an empty vValor
        /// matches.
        /// </summary>
        public static Boolean ZaltemexExisteValor(string vValor, string vCadena, char vdelimitador)
        {
            Boolean vexiste = false;
            String[] AOp = vCadena.Split(vdelimitador);
            foreach (String ValAOp in AOp)
            {
                vexiste = vValor.Equals(ValAOp);
                if (vexiste == true) { return vexiste; }
            }
            return vexiste;
        }

        public static int ZaltemexInt(String vValue)
        {
            try
            {
                return Convert.ToInt32(vValue);
            }
            catch (Exception )
            {
                return 0;
            }

        }

        /// <summary>
        /// Keeps only digits, commas and periods in their original order, then turns commas into
        /// periods; "12,5 kg" gives "12.5". Text with none of these characters gives "0".
        /// </summary>
        public static String getNumeros(string cadena)
        {
            string result = "";
            char[] car = cadena.ToCharArray();

            char[] vnum = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ',', '.' };


            for (int i = 0; i < car.Length; i++)
            {

                if (vnum.Contains(car[i]))
                    result += car[i].ToString();
            }

            if (result == "") return "0";

            result = result.Replace(",", ".");

            return result;
        }

        #region conversiones

        /// <summary>
        /// Negatives return "menos " plus the absolute value in digits. Otherwise the invariant
        /// decimal form is split at the period, so 12.5 gives "12 punto 5" and 7 gives "7". An
        /// integer part outside the Int32 range makes Convert.ToInt32 throw.
        /// </summary>
        public static String ToText(this double value)
        {
            string Num2Text = "";
            string[] decimales = new string[2];
            if (value < 0) return "menos " + Math.Abs(value).ToString();

            if (((decimal)value).ToString(CultureInfo.InvariantCulture).IndexOf(".") >= 0)
            {
                decimales = ((decimal)value).ToString(CultureInfo.InvariantCulture).Split(new char[] { '.' });

                Num2Text = " punto ";
                Num2Text += decimales[1];
            }
            else
            {
                decimales[0] = ((decimal)value).ToString(CultureInfo.InvariantCulture);
            }
            //La salida es de tipo string
            Num2Text = Convert.ToInt32(decimales[0]).ToString() + Num2Text;

            return Num2Text;
        }


        /// <summary> 
        /// Convierte una cantidad en Integer al texto correspondiente 
        /// </summary> 
        /// <param name="value"> 
        /// Cantidad Entera 
        /// </param> 
        /// <returns> 
        /// Texto de la Cantidad 
        /// </returns> 
        public static String IntToText(this Int32 value)
        {
            // Worked trace: 1234 takes the "mil " branch with 234, which becomes IntToText(200)
            // plus IntToText(34), giving "mil doscientos treinta y cuatro".
            string Num2Text = "";
            // Negatives are written in digits, not words; Math.Abs of Int32.MinValue throws
            // OverflowException.
            if (value < 0) return "menos " + Math.Abs(value).ToString();
            if (value == 0) Num2Text = "cero";
            else if (value == 1) Num2Text = "uno";
            else if (value == 2) Num2Text = "dos";
            else if (value == 3) Num2Text = "tres";
            else if (value == 4) Num2Text = "cuatro";
            else if (value == 5) Num2Text = "cinco";
            else if (value == 6) Num2Text = "seis";
            else if (value == 7) Num2Text = "siete";
            else if (value == 8) Num2Text = "ocho";
            else if (value == 9) Num2Text = "nueve";
            else if (value == 10) Num2Text = "diez";
            else if (value == 11) Num2Text = "once";
            else if (value == 12) Num2Text = "doce";
            else if (value == 13) Num2Text = "trece";
            else if (value == 14) Num2Text = "catorce";
            else if (value == 15) Num2Text = "quince";
            else if (value < 20) Num2Text = "dieci" + IntToText(value - 10);
            else if (value == 20) Num2Text = "veinte";
            else if (value < 30) Num2Text = "veinti" + IntToText(value - 20);
            else if (value == 30) Num2Text = "treinta";
            else if (value == 40) Num2Text = "cuarenta";
            else if (value == 50) Num2Text = "cincuenta";
            else if (value == 60) Num2Text = "sesenta";
            else if (value == 70) Num2Text = "setenta";
            else if (value == 80) Num2Text = "ochenta";
            else if (value == 90) Num2Text = "noventa";
            else if (value < 100)
            {
                // A final unit of 1 is written "un", so 31 gives "treinta y un"; 45 gives
                // "cuarenta y cinco".
                int prim = value % 10; Num2Text = IntToText(value / 10 * 10)
                + " y " + (prim == 1 ? "un" : IntToText(value % 10));
            }
            else if (value == 100) Num2Text = "cien";
            else if (value < 200) Num2Text = "ciento " + IntToText(value - 100);
            else if ((value == 200) || (value == 300) || (value == 400) ||
                (value == 600) || (value == 800))
                Num2Text = IntToText(value / 100) + "cientos";
            else if (value == 500) Num2Text = "quinientos";
            else if (value == 700) Num2Text = "setecientos";
            else if (value == 900) Num2Text = "novecientos";
            else if (value < 1000) Num2Text = IntToText(value / 100 * 100) +
                " " + IntToText(value % 100);
            else if (value == 1000) Num2Text = "mil";
            else if (value < 2000) Num2Text = "mil " + IntToText(value % 1000);
            else if (value < 1000000)
            {
                // 12345 gives "doce mil" plus "trescientos cuarenta y cinco"; an exact multiple
                // such as 5000 adds no remainder.
                Num2Text = IntToText(value / 1000) + " mil";
                if ((value % 1000) > 0) Num2Text = Num2Text + " " + IntToText(value % 1000);
            }
            else if (value == 1000000) Num2Text = "un millón";
            else if (value < 2000000)
                Num2Text = "un millón " + IntToText(value % 1000000);
            else if (value <= Int32.MaxValue)
            {
                // 3500000 gives "tres millones" followed by "quinientos mil".
                Num2Text = IntToText(value / 1000000) + " millones";
                if ((value - (value / 1000000) * 1000000) > 0)
                    Num2Text = Num2Text + " " + IntToText(value - (value / 1000000) * 1000000);
            }
            return Num2Text;
        }

        #endregion
    }
}
