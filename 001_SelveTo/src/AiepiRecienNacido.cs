/*
 * Extends Aiepi with newborn fields. ReadAIEPI already selects same-named columns into its
 * returned table, but none of these properties are filled or saved here.
 */
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Web;

namespace SelveTo
{
    public class AiepiRecienNacido : Aiepi
    {
        public string hemoclasificacion { get; set; }
        public string coombs { get; set; }
        public DateTime fecultimamestruacion { get; set; }
        public DateTime fecprobableparto { get; set; }
        public string edadgestacional { get; set; }
        public AiepiRecienNacido() { }
        public void InsertaAiepiRecienNacido() { }
    }
}
