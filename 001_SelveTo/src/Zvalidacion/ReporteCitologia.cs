#region Using

using System;
using System.Data;
using System.Drawing;

using System.Web;
using DevExpress.XtraReports.UI;
using System.Drawing.Drawing2D;

#endregion

namespace SelveTo.ZValidacion
{
    public partial class ReporteCitologia : XtraReport
    {
        #region Formulario web diseñador generado
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        //***FIRMA E IMAGEN PPAL***
        private void Reporte_BeforePrint(Object sender, System.Drawing.Printing.PrintEventArgs e) 
        {
            string mExamenCitoId = "";

            string sql = "";

            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";


            if (HttpContext.Current.Request.QueryString["id"] != null)
            {
                mExamenCitoId = HttpContext.Current.Request.QueryString["id"].ToString();
            }
            sql = " SELECT H.CONSECUTIVO,H.USUAHOSID,H.FECHA FECHAELAB,H.FECHA||H.HORA FECHA,H.HORA,H.EDAD,H.NOMBRE,H.GENERO,H.FECHANAC, ";
            sql += "        H.TIPOIDENT,H.DOCUMENTO, H.ENTIDAD,H.SEDEATENCION,H.MEDICOORD,H.ENTIDADORD ";
            sql += "        ,H.FECULTIMAMESTRUACION,H.CANTGESTACION,H.CANTPARTOS,H.CANTCESAREAS,H.CANTABORTOS, ";
            sql += "        H.EDADPRIMRELASEX,H.METODOPLANIF,H.MESESPLANIF,H.ANOSPLANIF,H.EMBARAZADA,H.CITOLOGIASPREVIAS, ";
            sql += "        H.FECULTCITOLOGIA,H.RESULTCITOLOGIA, H.ANTANORMAL,H.FECCAUTCUELLOUTER,H.ASPECCUELLOUTE,H.APELLIDOSTOMOCIT,H.NOMBRESTOMOCIT, ";
            sql += "        H.NOMCARGO,H.FECTOMACITOLOGIA,H.CALIDADMUESTRA,H.CATEGORIZACIONGEN, ";
            sql += "        H.OTROSCATEGOGEN,H.FECCONICUELLOUTER,H.FECHISTERECTOMIA,H.FECRADIOUTERINA,H.ANORESCAMOSAS,H.ANORGLANDULARES,H.OBSERVACIONES, ";
            sql += "        H.FECSALIDA, H.CAUTCUELLOUTERINO,H.CONICUELLOUTERINO,H.HISTERECTOMIA,H.RADIOTERUTERINA,H.TRICHOMONA,H.HONGOS,H.CAMBIOFLORA,H.CONSISTENTE,H.EFECTOSCITOPATICOS,H.OTROS, ";
            sql += "        H.OTROSMICRO,H.CAMBIOSINFLAMACION,H.OTROSCAMBINFLAMA,H.CAMBIOSRADIACION,H.CAMBIOSCELULARES,H.CELULASGLANDULARES,H.ATROFIA,H.CELULASENDOMETRIALES, ";
            sql += "        H.LACTOBACILUSSP,H.NOFLORAPATOGENA, P.PROFID,P.NOMBRE||' '||P.APELLIDOS CITOLOGO, P.CEDULA CCCIT, P.REGPROF REGCIT, P.RUTAFIRMA FIRMACIT, P.ESPEID ESPCIT, ";
            sql += "        P1.PROFID PROFID2,P1.NOMBRE||' '||P1.APELLIDOS PATOLOGO, P1.CEDULA CCPAT, P1.REGPROF REGPAT, P1.RUTAFIRMA FIRMAPAT, P1.ESPEID ESPPAT ";
            sql += "        FROM EXAMENCITO H ";
            sql += "        LEFT JOIN PROFESIONAL P ON (H.PROFADICID=P.PROFID) ";
            sql += "        LEFT JOIN PROFESIONAL P1 ON (H.PROFADIC2ID=P1.PROFID) ";
            sql += "        WHERE H.EXAMENCITOID='" + mExamenCitoId.Replace("'", "''") + "'";

            DataTable vDataAdd;
            if (mExamenCitoId == "" && HttpContext.Current.Request.QueryString["histoid"] != null)
            {
                // A cytology history (WFCitologiaCervUte, type 126) keeps its stages in HISTOCLINICA and
                // HCSELF, not in EXAMENCITO: read by histoid under the exam's column names.
                vDataAdd = Global_asax.Consulta("SELECT S.*, H.CONSECUTIVO, H.FECHA FECHAELAB, H.EDAD, H.NOMBRE, H.FECHANAC, H.NUMIDENTIDAD DOCUMENTO, H.SEDEATENCION, H.FECULTIMAMESTRUACION,"
                    + " '' ANTANORMAL, '' OTROSCATEGOGEN, '' LACTOBACILUSSP, '' NOFLORAPATOGENA, '' OTROSMICRO, '' OTROSCAMBINFLAMA, '' FECSALIDA,"
                    + " P.PROFID, P.NOMBRE||' '||P.APELLIDOS CITOLOGO, P.CEDULA CCCIT, P.REGPROF REGCIT, P.RUTAFIRMA FIRMACIT, P.ESPEID ESPCIT,"
                    + " P1.PROFID PROFID2, P1.NOMBRE||' '||P1.APELLIDOS PATOLOGO, P1.CEDULA CCPAT, P1.REGPROF REGPAT, P1.RUTAFIRMA FIRMAPAT, P1.ESPEID ESPPAT"
                    + " FROM HISTOCLINICA H JOIN HCSELF S ON (S.HISTORIAID = H.HISTORIAID) LEFT JOIN PROFESIONAL P ON (H.PROFID = P.PROFID)"
                    + " LEFT JOIN PROFESIONAL P1 ON (H.PROFADIC = P1.PROFID) WHERE H.HISTORIAID = @p0", HttpContext.Current.Request.QueryString["histoid"]);
            }
            else
                vDataAdd = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(sql);

            xrEmpresa.Text = HttpContext.Current.Session["NomEmpresa"] != null ? HttpContext.Current.Session["NomEmpresa"].ToString() : "";

            sql = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(HttpContext.Current.Session["Sucid"].ToString(), "SUCURSAL", "SUCID", "CIUDANEID");
            xmunicipio.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(sql, "CIUDANE", "CIUDANEID", "NOMBRE") + " - " + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(sql, "CIUDANE", "CIUDANEID", "DEPARTAMENTO");

            foreach (DataRow dr in vDataAdd.Rows)
            {
                #region Datos Paciente
              
                    xnombre1.Text = dr["NOMBRE"].ToString();
                    xconsecutivo.Text = dr["CONSECUTIVO"].ToString();
                    xsedeatencion.Text = dr["SEDEATENCION"].ToString();
                    xedad1.Text = dr["EDAD"].ToString();
                    xnumero1.Text = dr["DOCUMENTO"].ToString();
                    gesta.Text = dr["CANTGESTACION"].ToString() == "" ? "0" : dr["CANTGESTACION"].ToString();
                    partos.Text = dr["CANTPARTOS"].ToString()=="" ? "0" : dr["CANTPARTOS"].ToString();
                    cesareas.Text = dr["CANTCESAREAS"].ToString()=="" ? "0" : dr["CANTCESAREAS"].ToString();
                    abortos.Text = dr["CANTABORTOS"].ToString()=="" ? "0" : dr["CANTABORTOS"].ToString();
                    edadprimerela.Text = dr["EDADPRIMRELASEX"].ToString();
                    xrDiaElab.Text = dr["FECHAELAB"].ToString() != "" ? dr["FECHAELAB"].ToString().Substring(0, 2) : "";
                    xrMesElab.Text = dr["FECHAELAB"].ToString() != "" ? dr["FECHAELAB"].ToString().Substring(3, 2) : "";
                    xrAnoElab.Text = dr["FECHAELAB"].ToString() != "" ? dr["FECHAELAB"].ToString().Substring(6, 4) : "";

                    //fecha de nacimiento
                    xfechanac1.Text = (dr["FECHANAC"].ToString() != "") ? dr["FECHANAC"].ToString().Substring(0, 10) : "";
                    xdianac.Text = (dr["FECHANAC"].ToString() != "") ? dr["FECHANAC"].ToString().Substring(0, 2) : "";
                    xmesnac.Text = (dr["FECHANAC"].ToString() != "") ? dr["FECHANAC"].ToString().Substring(3, 2) : "";
                    xanonac.Text = (dr["FECHANAC"].ToString() != "") ? dr["FECHANAC"].ToString().Substring(6, 4) : "";

                    metodoplanif.Text = dr["METODOPLANIF"].ToString();
                    mesesplanif.Text = dr["MESESPLANIF"].ToString();
                    anosplanif.Text = dr["ANOSPLANIF"].ToString();

                    string sw = dr["EMBARAZADA"].ToString();
                    if (sw == "1")
                    {
                        embsi.Text = "X";
                    }
                    if (sw == "2")
                    {
                        embno.Text = "X";
                    }
                    if (sw == "3")
                    {
                        embnosabe.Text = "X";
                    }
                    fechamenstrua.Text = (dr["FECULTIMAMESTRUACION"].ToString() != "") ? dr["FECULTIMAMESTRUACION"].ToString().Substring(0, 10) : "";

                    string sw1 = dr["CITOLOGIASPREVIAS"].ToString();
                    if (sw1 == "1")
                    {
                        citolosi.Text = "X";
                    }
                    if (sw1 == "2")
                    {
                        citolono.Text = "X";
                    }
                    fechacito.Text = (dr["FECULTCITOLOGIA"].ToString() != "") ? dr["FECULTCITOLOGIA"].ToString().Substring(0, 10) : "";

                    sql = dr["RESULTCITOLOGIA"].ToString();
                    if (sql == "1")
                    {
                        resultnormal.Text = "X";
                    }
                    if (sql == "2")
                    {
                        resultanormal.Text = "X";
                        anormalidad.Visible = true;
                        anormalidad.Text = dr["ANTANORMAL"].ToString();
                    }
                    if (sql == "3")
                    {
                        resultnosabia.Text = "X";
                    }
                    if (dr["CAUTCUELLOUTERINO"].ToString() == "S")
                    {
                        cauterizacion.Text = "X";
                    }
                    feccaut.Text = (dr["FECCAUTCUELLOUTER"].ToString() != "") ? dr["FECCAUTCUELLOUTER"].ToString().Substring(0, 10) : "";

                    if (dr["CONICUELLOUTERINO"].ToString() == "S")
                    {
                        conizacion.Text = "X";
                    }
                    fecconi.Text = (dr["FECCONICUELLOUTER"].ToString() != "") ? dr["FECCONICUELLOUTER"].ToString().Substring(0, 10) : "";

                    if (dr["HISTERECTOMIA"].ToString() == "S")
                    {
                        histerectomia.Text = "X";
                    }
                    fechiste.Text = (dr["FECHISTERECTOMIA"].ToString() != "") ? dr["FECHISTERECTOMIA"].ToString().Substring(0, 10) : "";

                    if (dr["RADIOTERUTERINA"].ToString() == "S")
                    {
                        radioterapia.Text = "X";
                    }
                    fecradio.Text = (dr["FECRADIOUTERINA"].ToString() != "") ? dr["FECRADIOUTERINA"].ToString().Substring(0, 10) : "";
                    aspcuello.Text = dr["ASPECCUELLOUTE"].ToString();
                    apellidos.Text = dr["APELLIDOSTOMOCIT"].ToString();
                    nombres.Text = dr["NOMBRESTOMOCIT"].ToString();
                    cargo.Text = dr["NOMCARGO"].ToString();
                    fechatoma.Text = (dr["FECTOMACITOLOGIA"].ToString() != "") ? dr["FECTOMACITOLOGIA"].ToString().Substring(0, 10) : "";

                    //CALIDAD
                    string s1 = dr["CALIDADMUESTRA"].ToString();
                    if (s1 == "SP")
                    {
                        calidad1.BackColor = Color.Blue;
                    }
                    if (s1 == "SA")
                    {
                        calidad2.BackColor = Color.Blue;
                    }
                    if (s1 == "IN")
                    {
                        calidad3.BackColor = Color.Blue;
                    }
                    if (s1 == "RE")
                    {
                        calidad4.BackColor = Color.Blue;
                    }

                    //R1:CATEGORIZACION
                    s1 = dr["CATEGORIZACIONGEN"].ToString();
                    if (s1 == "NI")
                    {
                        categorizacion1.BackColor = Color.Blue;
                    }
                    if (s1 == "AE")
                    {
                        categorizacion2.BackColor = Color.Red;
                    }
                    if (s1 == "OT")
                    {
                        categorizacion3.Text = "X";
                        otroscatgen.Visible = true;
                        otroscatgen.Text = dr["OTROSCATEGOGEN"].ToString();
                    }

                    //R1.1: ANORMALIDADES EPITELIALES ESCAMOSAS 
                    s1 = dr["ANORESCAMOSAS"].ToString();
                    if (s1 == "AA")
                    {
                        escamosas1.BackColor = Color.Red;
                    }
                    if (s1 == "AS")
                    {
                        escamosas2.BackColor = Color.Red;
                    }
                    if (s1 == "LB")
                    {
                        escamosas3.BackColor = Color.Red;
                    }
                    if (s1 == "L1")
                    {
                        escamosas4.BackColor = Color.Red;
                    }
                    if (s1 == "L2")
                    {
                        escamosas5.BackColor = Color.Red;
                    }
                    if (s1 == "CE")
                    {
                        escamosas6.BackColor = Color.Red;
                    }

                    //R1.2: ANORMALIDADES EPITELIALES GLANDULARES 
                    s1 = dr["ANORGLANDULARES"].ToString();
                    if (s1 == "AG")
                    {
                        glandulares1.BackColor = Color.Red;
                    }
                    if (s1 == "AE")
                    {
                        glandulares2.BackColor = Color.Red;
                    }
                    if (s1 == "CE")
                    {
                        glandulares3.BackColor = Color.Red;
                    }
                    if (s1 == "CG")
                    {
                        glandulares4.BackColor = Color.Red;
                    }
                    if (s1 == "AS")
                    {
                        glandulares5.BackColor = Color.Red;
                    }
                    if (s1 == "A1")
                    {
                        glandulares6.BackColor = Color.Red;
                    }
                    if (s1 == "A2")
                    {
                        glandulares7.BackColor = Color.Red;
                    }
                    if (s1 == "OT")
                    {
                        glandulares8.BackColor = Color.Red;
                    }

                    //R2
                    if (dr["TRICHOMONA"].ToString() == "S")
                    {
                        trichomona.BackColor = Color.Blue;
                    }
                    if (dr["HONGOS"].ToString() == "S")
                    {
                        hongos.BackColor = Color.Blue;
                    }
                    if (dr["CAMBIOFLORA"].ToString() == "S")
                    {
                        flora.BackColor = Color.Blue;
                    }
                    if (dr["CONSISTENTE"].ToString() == "S")
                    {
                        consistentes.BackColor = Color.Blue;
                    }
                    //R3
                    if (dr["EFECTOSCITOPATICOS"].ToString() == "S")
                    {
                        efectoscito.BackColor = Color.Blue;
                    }
                    dr["LACTOBACILUSSP"].ToString();
                    dr["NOFLORAPATOGENA"].ToString();
                    if (dr["OTROS"].ToString() == "S")
                    {
                        otros.BackColor = Color.Blue;
                        otrosmicro.Visible = true;
                        otrosmicro.Text = dr["OTROSMICRO"].ToString();
                    }

                    //R4

                    if (dr["CAMBIOSINFLAMACION"].ToString() == "S")
                    {
                        cambiosinflamacion.BackColor = Color.Blue;
                        otroscambinflama.Visible = true;
                        otroscambinflama.Text = dr["OTROSCAMBINFLAMA"].ToString();
                    }
                    if (dr["CAMBIOSRADIACION"].ToString() == "S")
                    {
                        cambiosradiacion.BackColor = Color.Blue;
                    }
                    if (dr["CAMBIOSCELULARES"].ToString() == "S")
                    {
                        cambiosdiu.BackColor = Color.Blue;
                    }
                    if (dr["CELULASGLANDULARES"].ToString() == "S")
                    {
                        celulasgland.BackColor = Color.Blue;
                    }
                    if (dr["ATROFIA"].ToString() == "S")
                    {
                        atrofia.BackColor = Color.Blue;
                    }
                    if (dr["CELULASENDOMETRIALES"].ToString() == "S")
                    {
                        celulasendo.BackColor = Color.Blue;
                    }

                    observaciones.Text = "OBSERVACIONES: " + dr["OBSERVACIONES"].ToString();
                    fecsalida.Text = (dr["FECSALIDA"].ToString() != "") ? dr["FECSALIDA"].ToString().Substring(0, 10) : "";

                    //F1.1 Citologo
                    EspecialistaCit.Text = (dr["CITOLOGO"] != null) ? dr["CITOLOGO"].ToString() : "";
                    cedulaCit.Text = (dr["CCCIT"] != DBNull.Value) ? "CC. " + dr["CCCIT"].ToString() : "";
                    RegistroCit.Text = (dr["REGCIT"] != DBNull.Value) ? "REG. " + dr["REGCIT"].ToString() : "";
                    if (dr["ESPCIT"] != null)
                    {
                        especialidadCit.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["ESPCIT"].ToString(), "ESPECIALIDAD", "ESPEID", "DESCRIPCION");
                    }
                    
                    if (!string.IsNullOrEmpty(dr["FIRMACIT"].ToString()))
                    {
                        try 
                        {
                            if (System.IO.File.Exists(dr["FIRMACIT"].ToString()))
                            {
                                ImFirmaCitologo.Image = Global_asax.CopiaImagen(dr["FIRMACIT"].ToString());
                            }
                            else if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(dr["FIRMACIT"].ToString())))
                            {
                                ImFirmaCitologo.Image = Global_asax.CopiaImagen(HttpContext.Current.Server.MapPath(dr["FIRMACIT"].ToString()));
                            }
                        }
                        catch 
                        {
                        }
                    }
                    

                    //F1.2 Patologo
                    EspecialistaPat.Text = (dr["PATOLOGO"] != null) ? dr["PATOLOGO"].ToString() : "";
                    cedulaPat.Text = (dr["CCPAT"] != DBNull.Value) ? "CC. " + dr["CCPAT"].ToString() : "";
                    RegistroPat.Text = (dr["REGPAT"] != DBNull.Value) ? "REG. " + dr["REGPAT"].ToString() : "";
                    if (dr["ESPPAT"] != null)
                    {
                        especialidadPat.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["ESPPAT"].ToString(), "ESPECIALIDAD", "ESPEID", "DESCRIPCION");
                    }

                    if (!string.IsNullOrEmpty(dr["FIRMAPAT"].ToString()))
                    {
                        try 
                        {
                            if (System.IO.File.Exists(dr["FIRMAPAT"].ToString()))
                            {
                                ImFirmaPatologo.Image = Global_asax.CopiaImagen(dr["FIRMAPAT"].ToString());
                            }
                            else if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(dr["FIRMAPAT"].ToString())))
                            {
                                ImFirmaPatologo.Image = Global_asax.CopiaImagen(HttpContext.Current.Server.MapPath(dr["FIRMAPAT"].ToString()));
                            }
                        }
                        catch 
                        {
                        }

                    }
                    

                    vGProfId = dr["PROFID"].ToString();
                    vGProfAdic= dr["PROFID2"].ToString();
                #endregion
            }
        }

        private void LogoEmpresa_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string FilePath = "";

            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoCitologia.png")))
            {
                FilePath = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoCitologia.png");
            }

            if (FilePath != "")
            {
                LogoEmpresa.Image = Global_asax.CopiaImagen(FilePath);
            }
        }


        private void ImFirmaCitologo_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }


        private void ImFirmaPatologo_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }    
    }
}
