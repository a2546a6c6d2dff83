/*
 * Fills a DevExpress report for one colposcopy exam just before it prints. The print handler reads
 * the exam id from the request query string, turns it into a number, and runs one query that joins
 * the exam row with the attending professional's name, signature path and ids. Each column of the
 * result is then written into a label: plain text for identity and history fields, "0" or empty
 * defaults for counts and dates, and "( X )" or "(   )" marks for coded choices and yes/no
 * findings. The company name comes from the session, so the handler needs an active ASP.NET
 * request for both the query string and the session.
 */
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClassLibraryZALTEMEX;
using DevExpress.XtraReports.Web;

namespace SelveTo.ZValidacion
{
    public partial class ReporteColposcopia : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// Picture box whose ImageUrl the print handler always sets to the same app-relative logo
        /// path, whatever exam is printed.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox LogoEmpresa;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Of the two name labels, only xnombre1 gets text in the print handler; it takes the exam
        /// row's NOMBRE column.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xnombre;
        private DevExpress.XtraReports.UI.XRLabel xnombre1;
        private DevExpress.XtraReports.UI.XRLabel xtipo;
        private DevExpress.XtraReports.UI.XRLabel xedad;
        private DevExpress.XtraReports.UI.XRLabel xgenero;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRLabel Titulo;
        private DevExpress.XtraReports.UI.XRLabel xpc;
        private DevExpress.XtraReports.UI.XRPictureBox ImFirmaMed;
        private DevExpress.XtraReports.UI.XRLabel medico;
        private DevExpress.XtraReports.UI.XRLabel fecha;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        private DevExpress.XtraReports.UI.XRLabel xnhc;
        private DevExpress.XtraReports.UI.XRLabel xconsecutivo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        /// <summary>
        /// Shows the exam's DOCUMENTO column, while xconsecutivo next to it shows CONSECUTIVO.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xhistoria;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xc;
        private DevExpress.XtraReports.UI.XRLabel xa;
        private DevExpress.XtraReports.UI.XRLabel xp;
        private DevExpress.XtraReports.UI.XRLabel xg;
        private DevExpress.XtraReports.UI.XRLabel xpp;
        private DevExpress.XtraReports.UI.XRLabel xcs;
        private DevExpress.XtraReports.UI.XRLabel xrLabel92;
        private DevExpress.XtraReports.UI.XRLabel xresultcitant;
        private DevExpress.XtraReports.UI.XRLabel xciclosfur;
        private DevExpress.XtraReports.UI.XRLabel xrLabel81;
        private DevExpress.XtraReports.UI.XRLabel xrLabel75;
        private DevExpress.XtraReports.UI.XRLabel xestadocivil;
        private DevExpress.XtraReports.UI.XRLabel xfeccitant;
        private DevExpress.XtraReports.UI.XRLabel xfecfur;
        private DevExpress.XtraReports.UI.XRLabel xedad1;
        private DevExpress.XtraReports.UI.XRLabel xantactual;
        private DevExpress.XtraReports.UI.XRLabel xcitanterior;
        private DevExpress.XtraReports.UI.XRLabel xfur;
        private DevExpress.XtraReports.UI.XRLabel crio;
        private DevExpress.XtraReports.UI.XRLabel xrLabel100;
        private DevExpress.XtraReports.UI.XRLabel xrLabel99;
        private DevExpress.XtraReports.UI.XRLabel xfup;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel fup;
        /// <summary>
        /// These one-letter labels, together with pp, cs and pc, each get the exam column of the
        /// same upper-case name, or "0" when that column's text is empty.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel c;
        private DevExpress.XtraReports.UI.XRLabel a;
        private DevExpress.XtraReports.UI.XRLabel p;
        private DevExpress.XtraReports.UI.XRLabel g;
        private DevExpress.XtraReports.UI.XRLabel pp;
        private DevExpress.XtraReports.UI.XRLabel cs;
        private DevExpress.XtraReports.UI.XRLabel pc;
        private DevExpress.XtraReports.UI.XRLabel xrLabel134;
        private DevExpress.XtraReports.UI.XRLabel desisuosemb;
        private DevExpress.XtraReports.UI.XRLabel xrLabel132;
        private DevExpress.XtraReports.UI.XRLabel xrLabel127;
        private DevExpress.XtraReports.UI.XRLabel xrLabel128;
        private DevExpress.XtraReports.UI.XRLabel quistes;
        private DevExpress.XtraReports.UI.XRLabel xrLabel130;
        private DevExpress.XtraReports.UI.XRLabel aberturasgland;
        private DevExpress.XtraReports.UI.XRLabel xrLabel125;
        private DevExpress.XtraReports.UI.XRLabel epiectopia;
        private DevExpress.XtraReports.UI.XRLabel xrLabel124;
        private DevExpress.XtraReports.UI.XRLabel xrLabel120;
        private DevExpress.XtraReports.UI.XRLabel xrLabel121;
        private DevExpress.XtraReports.UI.XRLabel epimaduro;
        private DevExpress.XtraReports.UI.XRLabel epiatrofico;
        private DevExpress.XtraReports.UI.XRLabel xrLabel119;
        private DevExpress.XtraReports.UI.XRLabel xrLabel118;
        private DevExpress.XtraReports.UI.XRLabel xrLabel117;
        private DevExpress.XtraReports.UI.XRLabel xrLabel109;
        private DevExpress.XtraReports.UI.XRLabel xrLabel110;
        private DevExpress.XtraReports.UI.XRLabel tipzona1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel113;
        private DevExpress.XtraReports.UI.XRLabel tipzona2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel115;
        private DevExpress.XtraReports.UI.XRLabel tipzona3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel104;
        /// <summary>
        /// The three labels of this group show the VISUNION code, and only one of them can be
        /// marked at a time, since each compares the code to a different value.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel visnov;
        private DevExpress.XtraReports.UI.XRLabel xrLabel82;
        private DevExpress.XtraReports.UI.XRLabel viscompleta;
        private DevExpress.XtraReports.UI.XRLabel xrLabel98;
        private DevExpress.XtraReports.UI.XRLabel visparcial;
        private DevExpress.XtraReports.UI.XRLabel xrLabel96;
        private DevExpress.XtraReports.UI.XRLabel colpoinadecuada;
        private DevExpress.XtraReports.UI.XRLabel colpoadecuada;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel138;
        private DevExpress.XtraReports.UI.XRLabel xrLabel139;
        private DevExpress.XtraReports.UI.XRLabel xrLabel140;
        /// <summary>
        /// Marked from the UBICLESION code: ubidentro for "1", ubifuera for "2" and ubizona for
        /// "3".
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel ubizona;
        private DevExpress.XtraReports.UI.XRLabel ubifuera;
        private DevExpress.XtraReports.UI.XRLabel ubidentro;
        private DevExpress.XtraReports.UI.XRLabel xrLabel137;
        private DevExpress.XtraReports.UI.XRLabel xrLabel136;
        private DevExpress.XtraReports.UI.XRLabel xrLabel135;
        private DevExpress.XtraReports.UI.XRLabel xrLabel144;
        private DevExpress.XtraReports.UI.XRLabel xrLabel145;
        private DevExpress.XtraReports.UI.XRLabel xrLabel146;
        /// <summary>
        /// Unlike most labels, these two show a value in brackets instead of a mark, such as "( 5
        /// )" for a TAMLESION of 5.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel tamanolesion;
        private DevExpress.XtraReports.UI.XRLabel tamanocuadrante;
        private DevExpress.XtraReports.UI.XRLabel xrLabel149;
        private DevExpress.XtraReports.UI.XRPanel xrPanel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel152;
        private DevExpress.XtraReports.UI.XRLabel xrLabel153;
        private DevExpress.XtraReports.UI.XRLabel xrLabel154;
        private DevExpress.XtraReports.UI.XRLabel grado1epi;
        private DevExpress.XtraReports.UI.XRLabel grado1borde;
        private DevExpress.XtraReports.UI.XRLabel grado1mosaico;
        private DevExpress.XtraReports.UI.XRLabel xrLabel150;
        private DevExpress.XtraReports.UI.XRLabel xrLabel151;
        private DevExpress.XtraReports.UI.XRLabel xrLabel158;
        private DevExpress.XtraReports.UI.XRPanel xrPanel11;
        private DevExpress.XtraReports.UI.XRLabel grado2orif;
        private DevExpress.XtraReports.UI.XRLabel xrLabel161;
        private DevExpress.XtraReports.UI.XRLabel xrLabel162;
        private DevExpress.XtraReports.UI.XRLabel xrLabel163;
        private DevExpress.XtraReports.UI.XRLabel xrLabel164;
        private DevExpress.XtraReports.UI.XRLabel grado2epi;
        private DevExpress.XtraReports.UI.XRLabel grado2apar;
        private DevExpress.XtraReports.UI.XRLabel grado2mos;
        private DevExpress.XtraReports.UI.XRLabel xrLabel168;
        private DevExpress.XtraReports.UI.XRLabel xrLabel169;
        private DevExpress.XtraReports.UI.XRLabel grado1punti;
        private DevExpress.XtraReports.UI.XRLabel xrLabel170;
        private DevExpress.XtraReports.UI.XRLabel xrLabel171;
        private DevExpress.XtraReports.UI.XRLabel xrLabel172;
        private DevExpress.XtraReports.UI.XRLabel grado2punti;
        private DevExpress.XtraReports.UI.XRLabel grado2sigborde;
        private DevExpress.XtraReports.UI.XRLabel grado2sigcresta;
        private DevExpress.XtraReports.UI.XRPanel xrPanel12;
        private DevExpress.XtraReports.UI.XRLabel grado3neg;
        private DevExpress.XtraReports.UI.XRLabel xrLabel184;
        private DevExpress.XtraReports.UI.XRLabel xrLabel185;
        private DevExpress.XtraReports.UI.XRLabel xrLabel186;
        private DevExpress.XtraReports.UI.XRLabel grado3leuco;
        private DevExpress.XtraReports.UI.XRLabel grado3eros;
        private DevExpress.XtraReports.UI.XRLabel grado3pos;
        private DevExpress.XtraReports.UI.XRLabel xrLabel190;
        private DevExpress.XtraReports.UI.XRLabel xrLabel191;
        private DevExpress.XtraReports.UI.XRLabel xrLabel177;
        private DevExpress.XtraReports.UI.XRLabel sosvasosati;
        private DevExpress.XtraReports.UI.XRLabel xrLabel176;
        private DevExpress.XtraReports.UI.XRLabel xrLabel181;
        private DevExpress.XtraReports.UI.XRLabel sossupirr;
        private DevExpress.XtraReports.UI.XRLabel xrLabel179;
        private DevExpress.XtraReports.UI.XRLabel sosvasosdel;
        private DevExpress.XtraReports.UI.XRLabel xrLabel192;
        private DevExpress.XtraReports.UI.XRLabel soslesexo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel194;
        private DevExpress.XtraReports.UI.XRLabel xrLabel195;
        private DevExpress.XtraReports.UI.XRLabel xrLabel196;
        private DevExpress.XtraReports.UI.XRLabel sostumor;
        private DevExpress.XtraReports.UI.XRLabel sosulce;
        private DevExpress.XtraReports.UI.XRLabel sosnecro;
        private DevExpress.XtraReports.UI.XRLabel xrLabel215;
        private DevExpress.XtraReports.UI.XRLabel xrLabel200;
        private DevExpress.XtraReports.UI.XRLabel xrLabel201;
        private DevExpress.XtraReports.UI.XRLabel xrLabel202;
        private DevExpress.XtraReports.UI.XRLabel xrLabel203;
        private DevExpress.XtraReports.UI.XRLabel xrLabel204;
        private DevExpress.XtraReports.UI.XRLabel hallpolipendo;
        private DevExpress.XtraReports.UI.XRLabel hallpolipexo;
        private DevExpress.XtraReports.UI.XRLabel hallcondi;
        private DevExpress.XtraReports.UI.XRLabel hallzona;
        private DevExpress.XtraReports.UI.XRLabel xrLabel209;
        private DevExpress.XtraReports.UI.XRLabel xrLabel210;
        private DevExpress.XtraReports.UI.XRLabel xrLabel211;
        private DevExpress.XtraReports.UI.XRLabel hallesten;
        private DevExpress.XtraReports.UI.XRLabel hallanocong;
        private DevExpress.XtraReports.UI.XRLabel hallanompost;
        private DevExpress.XtraReports.UI.XRLabel xrLabel216;
        private DevExpress.XtraReports.UI.XRLabel hallinflama;
        private DevExpress.XtraReports.UI.XRLabel xrLabel218;
        private DevExpress.XtraReports.UI.XRLabel hallendome;
        private DevExpress.XtraReports.UI.XRLabel impcual;
        private DevExpress.XtraReports.UI.XRLabel xrLabel234;
        private DevExpress.XtraReports.UI.XRLabel xrLabel232;
        private DevExpress.XtraReports.UI.XRLabel impotros;
        private DevExpress.XtraReports.UI.XRLabel xrLabel224;
        private DevExpress.XtraReports.UI.XRLabel impnormal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel226;
        private DevExpress.XtraReports.UI.XRLabel impliebajo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel228;
        private DevExpress.XtraReports.UI.XRLabel impliealto;
        private DevExpress.XtraReports.UI.XRLabel xrLabel230;
        private DevExpress.XtraReports.UI.XRLabel impcancer;
        private DevExpress.XtraReports.UI.XRLabel xrLabel223;
        /// <summary>
        /// Despite its generic name, this label carries the mark for the HALLAZSUGESTIVOS column.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel222;
        private DevExpress.XtraReports.UI.XRLabel xrLabel221;
        private DevExpress.XtraReports.UI.XRLabel xrLabel220;
        private DevExpress.XtraReports.UI.XRLabel xrLabel236;
        private DevExpress.XtraReports.UI.XRPictureBox pctimagen;
        private DevExpress.XtraReports.UI.XRLabel xrLabel237;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel22;
        private DevExpress.XtraReports.UI.XRLabel localbiop;
        private DevExpress.XtraReports.UI.XRLabel xrLabel16;
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel reqbiop;
        private DevExpress.XtraReports.UI.XRLabel biopexo;
        /// <summary>
        /// numbiop and localbiop belong to the exocervical biopsy and numbiop2 and localbiop2 to
        /// the endocervical one; each pair reads its own columns.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel numbiop;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel biopendo;
        private DevExpress.XtraReports.UI.XRLabel numbiop2;
        private DevExpress.XtraReports.UI.XRLabel localbiop2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel27;
        private DevExpress.XtraReports.UI.XRLabel xrLabel28;
        private DevExpress.XtraReports.UI.XRLabel xrLabel34;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.XRLabel xrLabel32;
        private DevExpress.XtraReports.UI.XRLabel observaciones;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        /// <summary>
        /// Receives the company name from the session key NomEmpresa, or stays empty when the
        /// session has no such key.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrEmpresa;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;

        /// <summary>
        /// The constructor only builds the layout; all exam data is loaded later, when the print
        /// handler runs.
        /// </summary>
        public ReporteColposcopia()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Holds the PROFID of the last row written by the print handler; it stays empty if the
        /// query returns no rows.
        /// </summary>
        private string vGProfId = "";
        
        /// <summary>
        /// Shaped as a BeforePrint handler, so the labels are filled once, just before the report
        /// renders. It reads HttpContext.Current, which is null outside an ASP.NET request, so
        /// calling it outside a request would fail at the first query-string access.
        /// </summary>
        private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // vLk_id starts empty so that a missing "id" parameter falls through to the "0"
            // default below; colpo is reused as the scratch value for every coded column.
            string vLk_id = "", colpo = "";
            // The logo path uses the "~/" app-root form, so it resolves against the web
            // application root, not the current page.
            LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
           
            // The check avoids calling ToString on a null when the request carries no "id"
            // parameter.
            if (HttpContext.Current.Request.QueryString["id"] != null)
            {
                vLk_id = HttpContext.Current.Request.QueryString["id"].ToString();
            }
            long vIdExamen;
            // Reduces the id to the digits of a parsed long before it is placed into the SQL text.
            // For example " 42 " becomes "42", while "", "abc" or a value past the long range all
            // become "0".
            vLk_id = long.TryParse(vLk_id, out vIdExamen) ? vIdExamen.ToString() : "0";
            // The query returns every exam column plus the professional's full name (built with
            // the SQL || concatenation), identity and registration numbers, signature path and
            // specialty. Because of the inner join, an exam whose PROFID has no matching
            // professional returns no rows, and the same holds for the id "0" unless such an exam
            // exists.
            DataTable vQuery = TNSBD.ZALTEMEX_QTConsulta("SELECT E.*,  P.PROFID,P.NOMBRE||' '||P.APELLIDOS MEDICO, P.CEDULA CCMEDICO, P.REGPROF REGMEDICO, P.RUTAFIRMA FIRMAMED, P.ESPEID ESPMED  FROM EXAMENCOLP E INNER JOIN PROFESIONAL P ON (E.PROFID=P.PROFID)  WHERE E.EXAMENCOLPID=" + vLk_id);
            // The company name is set before the loop, so it appears even when the query returns
            // no rows.
            this.xrEmpresa.Text = HttpContext.Current.Session["NomEmpresa"] != null ? HttpContext.Current.Session["NomEmpresa"].ToString() : "";
            // Each row overwrites the same labels, so with several rows the last one is what
            // prints; with no rows the loop body never runs and every data label keeps its
            // existing text.
            foreach (DataRow vFila in vQuery.Rows)
            {
                // Plain text fields are copied as-is; a database null becomes an empty string
                // through ToString.
                xnombre1.Text = vFila["NOMBRE"].ToString();
                this.xconsecutivo.Text = vFila["CONSECUTIVO"].ToString();
                this.xhistoria.Text = vFila["DOCUMENTO"].ToString();
                this.xfur.Text = vFila["FUR"].ToString();
                this.xcitanterior.Text = vFila["CITANTERIOR"].ToString();
                this.xantactual.Text = vFila["ANTICACT"].ToString();
                this.xedad1.Text = vFila["EDAD"].ToString();
                this.xestadocivil.Text = vFila["ESTADOCIVIL"].ToString();
                this.xciclosfur.Text = vFila["CICLOSFUR"].ToString();
                this.xresultcitant.Text = vFila["RESCITANTERIOR"].ToString();
                // An empty date still prints the "DD/MM/AAAA:" prefix alone; otherwise the prefix
                // is followed by the first ten characters of the column's text, dropping anything
                // after them, such as a time part.
                this.xfecfur.Text = (vFila["FECHAFUR"].ToString()=="")? "DD/MM/AAAA:":"DD/MM/AAAA:" + vFila["FECHAFUR"].ToString().Substring(0,10);
                // Same rule as the date above, applied to the date of the previous test.
                this.xfeccitant.Text = (vFila["FECHACITANTERIOR"].ToString()=="")?"DD/MM/AAAA:":"DD/MM/AAAA:" +vFila["FECHACITANTERIOR"].ToString().Substring(0, 10);
                // Count fields default to "0" when empty, so a blank value prints as "0" instead
                // of an empty label.
                this.pc.Text = (vFila["PC"].ToString()=="")?"0":vFila["PC"].ToString();
                this.cs.Text = (vFila["CS"].ToString()=="")?"0":vFila["CS"].ToString();
                this.pp.Text = (vFila["PP"].ToString()=="")?"0":vFila["PP"].ToString();
                this.g.Text = (vFila["G"].ToString()=="")?"0":vFila["G"].ToString();
                this.p.Text = (vFila["P"].ToString()=="")?"0":vFila["P"].ToString();
                a.Text = (vFila["A"].ToString()=="")?"0":vFila["A"].ToString();
                c.Text = (vFila["C"].ToString()=="")?"0":vFila["C"].ToString();
                // FUP follows the same "0" default as the counts above it, even though its label
                // sits apart from them.
                fup.Text = (vFila["FUP"].ToString()=="")?"0":vFila["FUP"].ToString();
                // CRIO is treated as a date: empty stays empty, otherwise only its first ten
                // characters are kept, without any prefix.
                this.crio.Text = (vFila["CRIO"].ToString() == "") ? "" : vFila["CRIO"].ToString().Substring(0,10);
                // Coded columns are compared as exact strings. For COLPO "2", colpoadecuada prints
                // "(   )" and colpoinadecuada prints "( X )"; a code outside the listed values, or
                // an empty one, leaves every box of the group blank.
                colpo = vFila["COLPO"].ToString();
                this.colpoadecuada.Text = (colpo == "1")?"( X )":"(   )";
                this.colpoinadecuada.Text = (colpo == "2")?"( X )":"(   )";

                // VISUNION uses three codes: "1" marks viscompleta, "2" visparcial and "3" visnov.
                colpo = vFila["VISUNION"].ToString();
                this.viscompleta.Text = (colpo == "1")?"( X )":"(   )";
                this.visparcial.Text = (colpo == "2") ? "( X )" : "(   )";
                this.visnov.Text = (colpo == "3")?"( X )":"(   )";

                // The transformation-zone type maps codes "1" to "3" onto tipzona1 to tipzona3 in
                // order.
                colpo = vFila["TIPZONTRANS"].ToString();
                this.tipzona1.Text = (colpo == "1") ? "( X )" : "(   )";
                this.tipzona2.Text = (colpo == "2") ? "( X )" : "(   )";
                this.tipzona3.Text = (colpo == "3") ? "( X )" : "(   )";

                // EPIESCORIG has two codes; only "1" or "2" produce a mark.
                colpo = vFila["EPIESCORIG"].ToString();
                this.epimaduro.Text = (colpo == "1") ? "( X )" : "(   )";
                this.epiatrofico.Text = (colpo == "2") ? "( X )" : "(   )";

                // EPICOLUMNAR is a coded column, but only code "1" is shown; any other code prints
                // an empty box.
                colpo = vFila["EPICOLUMNAR"].ToString();
                this.epiectopia.Text = (colpo == "1") ? "( X )" : "(   )";

                // Yes/no findings are stored as "S". The comparison is case-sensitive, so "s", "N"
                // or an empty value all print "(   )".
                colpo = vFila["QUISTESNAB"].ToString();
                this.quistes.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["ABERTURASGLANDU"].ToString();
                this.aberturasgland.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["DESIDUOSEMB"].ToString();
                this.desisuosemb.Text = (colpo == "S") ? "( X )" : "(   )";

                // The lesion location is a three-way code, unlike the yes/no findings around it.
                colpo = vFila["UBICLESION"].ToString();
                this.ubidentro.Text = (colpo == "1") ? "( X )" : "(   )";
                this.ubifuera.Text = (colpo == "2") ? "( X )" : "(   )";
                this.ubizona.Text = (colpo == "3") ? "( X )" : "(   )";

                // An empty quadrant count prints empty brackets, while an empty lesion size below
                // prints "( 0 )"; the two defaults differ.
                this.tamanocuadrante.Text = (vFila["NUMCUADRANTE"].ToString() =="")?"(   )":"( " + vFila["NUMCUADRANTE"].ToString() + " )";
                this.tamanolesion.Text = (vFila["TAMLESION"].ToString() == "") ? "( 0 )" : "( " + vFila["TAMLESION"].ToString() + " )";

                // The following flags fill the findings grouped by grade; each reads one "S"
                // column into one label.
                colpo = vFila["EPITACETODELGADO"].ToString();
                this.grado1epi.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["BORDEIRREG"].ToString();
                this.grado1borde.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["MOSAIFINO"].ToString();
                this.grado1mosaico.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["PUNTIFINO"].ToString();
                this.grado1punti.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["EPITACETODENSO"].ToString();
                this.grado2epi.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["APARICRAPEPIT"].ToString();
                this.grado2apar.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["ORIFGLANDABIERTOS"].ToString();
                this.grado2orif.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["MOSAICOGRUESO"].ToString();
                this.grado2mos.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["PUNTGRUESO"].ToString();
                this.grado2punti.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["SIGNOSLIMBORDE"].ToString();
                this.grado2sigborde.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["SIGNOSCRESTA"].ToString();
                this.grado2sigcresta.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["LEUCOPLASIA"].ToString();
                this.grado3leuco.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["EROSION"].ToString();
                this.grado3eros.Text = (colpo == "S") ? "( X )" : "(   )";

                // The Schiller test is a code, not an "S" flag: "1" marks grado3pos and "2" marks
                // grado3neg.
                colpo = vFila["TESTSCHILLER"].ToString();
                this.grado3pos.Text = (colpo == "1") ? "( X )" : "(   )";
                this.grado3neg.Text = (colpo == "2") ? "( X )" : "(   )";

                // These flags fill the labels whose names start with "sos", one column each, using
                // the same "S" rule.
                colpo = vFila["VASOSATIP"].ToString();
                this.sosvasosati.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["VASOSDELG"].ToString();
                this.sosvasosdel.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["SUPIRREG"].ToString();
                this.sossupirr.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["LESIONEXO"].ToString();
                this.soslesexo.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["NECROSIS"].ToString();
                this.sosnecro.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["ULCERACION"].ToString();
                this.sosulce.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["TUMORACION"].ToString();
                this.sostumor.Text = (colpo == "S") ? "( X )" : "(   )";

                // Other findings follow, again one "S" column per label.
                colpo = vFila["ZONATRANSCONG"].ToString();
                this.hallzona.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["CONDILOMA"].ToString();
                this.hallcondi.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["POLIPOEXO"].ToString();
                this.hallpolipexo.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["POLIPOENDO"].ToString();
                this.hallpolipendo.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["INFLAMACION"].ToString();
                this.hallinflama.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["ESTENOSIS"].ToString();
                this.hallesten.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["ANOMALIACONG"].ToString();
                this.hallanocong.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["ANOMALIAPOST"].ToString();
                this.hallanompost.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["ENDOMETRIOSIS"].ToString();
                this.hallendome.Text = (colpo == "S") ? "( X )" : "(   )";

                // The HALLAZSUGESTIVOS mark goes to xrLabel222, the only mark in this handler
                // written to a label with a generic name.
                colpo = vFila["HALLAZSUGESTIVOS"].ToString();
                this.xrLabel222.Text = (colpo == "S") ? "( X )" : "(   )";

                // IMPRESION codes "1" to "5" mark exactly one of normal, low grade, high grade,
                // cancer or other; IMPOTRO is copied as free text regardless of which code is set.
                colpo = vFila["IMPRESION"].ToString();
                this.impnormal.Text = (colpo == "1") ? "( X )" : "(   )";
                this.impliebajo.Text = (colpo == "2") ? "( X )" : "(   )";
                this.impliealto.Text = (colpo == "3") ? "( X )" : "(   )";
                this.impcancer.Text = (colpo == "4") ? "( X )" : "(   )";
                this.impotros.Text = (colpo == "5") ? "( X )" : "(   )";
                this.impcual.Text = vFila["IMPOTRO"].ToString();

                // Requires-biopsy and each biopsy site are independent "S" flags, so a site can be
                // marked even when REQBIOPSIA is not "S".
                colpo = vFila["REQBIOPSIA"].ToString();
                this.reqbiop.Text = (colpo == "S") ? "( X )" : "(   )";

                colpo = vFila["BIOPSIAEXOCERV"].ToString();
                this.biopexo.Text = (colpo == "S") ? "( X )" : "(   )";
                // An empty count prints "( 0 )" and an empty location prints "(   )"; a count of 2
                // prints "( 2 )".
                this.numbiop.Text = (vFila["NUMBIOPSIAS"].ToString() == "") ? "( 0 )" : "( " + vFila["NUMBIOPSIAS"].ToString() + " )";
                this.localbiop.Text = (vFila["LOCALIZABIOPSIA"].ToString() == "") ? "(   )" : "( " + vFila["LOCALIZABIOPSIA"].ToString() + " )";

                // The endocervical biopsy repeats the same rules with the columns suffixed "2".
                colpo = vFila["BIOPSIAENDO"].ToString();
                this.biopendo.Text = (colpo == "S") ? "( X )" : "(   )";
                this.numbiop2.Text = (vFila["NUMBIOPSIAS2"].ToString() == "") ? "( 0 )" : "( " + vFila["NUMBIOPSIAS2"].ToString() + " )";
                this.localbiop2.Text = (vFila["LOCALIZABIOPSIA2"].ToString() == "") ? "(   )" : "( " + vFila["LOCALIZABIOPSIA2"].ToString() + " )";

                // The prefix is always printed, so an empty OBSERVACIONES still shows
                // "OBSERVACIONES: ".
                this.observaciones.Text = "OBSERVACIONES: " + vFila["OBSERVACIONES"].ToString();

                // MEDICO is the name built in the query from the professional's first name and
                // surnames.
                this.medico.Text = vFila["MEDICO"].ToString();
                // The signature image comes from the professional's RUTAFIRMA path, aliased
                // FIRMAMED in the query.
                this.ImFirmaMed.ImageUrl = vFila["FIRMAMED"].ToString();
                // Unlike the other dates, FECHA is cut to its first ten characters with no check
                // for an empty value.
                this.fecha.Text = vFila["FECHA"].ToString().Substring(0, 10);
                // Stores the professional id in the field, so it outlives the handler call.
                vGProfId = vFila["PROFID"].ToString();
            }
        }
    }
}
