/*
 * Declares the controls and the constructor of a DevExpress XtraReport subclass. Its bands,
 * panels, labels and picture boxes make up a printable layout, with one control for each printed
 * value. None of the control fields has an initializer, so each one is null at least until
 * InitializeComponent runs as the constructor's first statement. Four string fields sit beside the
 * controls and start as empty strings rather than null. Two sets of fields with Cit and Pat
 * suffixes mirror each other, giving two identical blocks of Especialista, cedula, Registro and
 * especialidad labels plus an ImFirma picture box.
 */
using DevExpress.XtraReports.UI;

namespace SelveTo.ZValidacion
{
    public partial class ReporteCitologia : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// A System.ComponentModel container. Disposing a Container disposes every component added
        /// to it. Like every field up to the string fields, it has no initializer and starts as
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The detail band prints once per row of the report's data source, or once when no data
        /// source is set. Controls placed in it therefore repeat for every record the report is
        /// bound to.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// The top and bottom margin bands cover the page margins, so anything placed in them
        /// prints on every page outside the body area.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox LogoEmpresa;
        /// <summary>
        /// The page footer prints at the bottom of every page. The ReportFooter declared below
        /// prints only once, after the last detail row.
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        /// <summary>
        /// Because this band prints a single time at the end, content placed here appears once per
        /// report instead of once per page. It can also land on a later page than the last detail
        /// row when space runs out.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// The five Pat fields here form one block, and a Cit block of the same control types is
        /// declared further down. A layout change to one block usually needs the same change in the
        /// other to keep them aligned.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel EspecialistaPat;
        private DevExpress.XtraReports.UI.XRLabel RegistroPat;
        private DevExpress.XtraReports.UI.XRLabel cedulaPat;
        /// <summary>
        /// A picture box prints as empty space when no image is assigned, so a missing image leaves
        /// a blank area and does not stop the report.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox ImFirmaPatologo;
        private DevExpress.XtraReports.UI.XRLabel especialidadPat;
        /// <summary>
        /// The page header repeats at the top of every page, so anything placed here reprints on
        /// each page of a multi-page report.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// xnombre and xnombre1 are separate fields, as are xedad and xedad1 below. Writing text
        /// into one leaves the other unchanged, so each must be filled on its own.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xnombre;
        private DevExpress.XtraReports.UI.XRLabel xnombre1;
        private DevExpress.XtraReports.UI.XRLabel xtipo;
        private DevExpress.XtraReports.UI.XRLabel xedad;
        /// <summary>
        /// A panel groups child controls so they move and print as a unit. Each child's position is
        /// measured relative to the panel, not to the band.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        /// <summary>
        /// Each alternative has its own label field instead of one label with changing text. Code
        /// that marks an answer has to write to the matching field.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel citolosi;
        private DevExpress.XtraReports.UI.XRLabel citolono;
        private DevExpress.XtraReports.UI.XRLabel xrLabel31;
        private DevExpress.XtraReports.UI.XRLabel xrLabel32;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.XRLabel xrLabel34;
        private DevExpress.XtraReports.UI.XRLabel xrLabel35;
        /// <summary>
        /// embnosabe is declared apart from embno and embsi a few lines below. Declaration order
        /// has no effect on where a control prints, because position comes from each control's own
        /// location and parent.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel embnosabe;
        private DevExpress.XtraReports.UI.XRLabel xrLabel27;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel embno;
        private DevExpress.XtraReports.UI.XRLabel embsi;
        private DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.UI.XRLabel xrLabel22;
        private DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRLabel xrLabel16;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel edadprimerela;
        private DevExpress.XtraReports.UI.XRLabel xrLabel50;
        private DevExpress.XtraReports.UI.XRLabel cargo;
        private DevExpress.XtraReports.UI.XRLabel fechatoma;
        private DevExpress.XtraReports.UI.XRLabel aspcuello;
        private DevExpress.XtraReports.UI.XRLabel xrLabel46;
        private DevExpress.XtraReports.UI.XRPanel xrPanel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel49;
        /// <summary>
        /// The fec-prefixed date labels alternate with caption labels and are declared separately
        /// from conizacion, radioterapia, histerectomia and cauterizacion. Filling a date label
        /// does not touch any of those four.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel fecradio;
        private DevExpress.XtraReports.UI.XRLabel xrLabel51;
        private DevExpress.XtraReports.UI.XRLabel fecconi;
        private DevExpress.XtraReports.UI.XRLabel xrLabel47;
        private DevExpress.XtraReports.UI.XRLabel fechiste;
        private DevExpress.XtraReports.UI.XRLabel xrLabel45;
        private DevExpress.XtraReports.UI.XRLabel feccaut;
        private DevExpress.XtraReports.UI.XRLabel xrLabel44;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
        private DevExpress.XtraReports.UI.XRLabel xrLabel42;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRLabel conizacion;
        private DevExpress.XtraReports.UI.XRLabel radioterapia;
        private DevExpress.XtraReports.UI.XRLabel histerectomia;
        private DevExpress.XtraReports.UI.XRLabel cauterizacion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel38;
        private DevExpress.XtraReports.UI.XRLabel xrLabel28;
        private DevExpress.XtraReports.UI.XRLabel xrLabel29;
        private DevExpress.XtraReports.UI.XRLabel xrLabel30;
        private DevExpress.XtraReports.UI.XRLabel xrLabel36;
        private DevExpress.XtraReports.UI.XRLabel xrLabel37;
        /// <summary>
        /// Like the emb fields, these three result labels are separate siblings, so a value is
        /// shown only in whichever label code writes to.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel resultnormal;
        private DevExpress.XtraReports.UI.XRLabel resultanormal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel40;
        private DevExpress.XtraReports.UI.XRLabel xrLabel41;
        private DevExpress.XtraReports.UI.XRLabel resultnosabia;
        private DevExpress.XtraReports.UI.XRLabel fechacito;
        private DevExpress.XtraReports.UI.XRLabel fechamenstrua;
        /// <summary>
        /// anosplanif and mesesplanif are two distinct labels, so the code that fills them must
        /// keep the two parts consistent.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel anosplanif;
        private DevExpress.XtraReports.UI.XRLabel mesesplanif;
        private DevExpress.XtraReports.UI.XRLabel metodoplanif;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRPanel xrPanel5;
        /// <summary>
        /// Numbered sets such as calidad1 to calidad4 are individual fields, not a collection. Code
        /// cannot loop over them by index, and adding a fifth option means adding a new field and
        /// placing it in the layout.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel calidad3;
        private DevExpress.XtraReports.UI.XRLabel calidad2;
        private DevExpress.XtraReports.UI.XRLabel calidad1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel56;
        private DevExpress.XtraReports.UI.XRLabel xrLabel55;
        private DevExpress.XtraReports.UI.XRLabel xrLabel59;
        private DevExpress.XtraReports.UI.XRLabel xrLabel61;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        private DevExpress.XtraReports.UI.XRLabel xrLabel58;
        private DevExpress.XtraReports.UI.XRLabel calidad4;
        private DevExpress.XtraReports.UI.XRPanel xrPanel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel63;
        private DevExpress.XtraReports.UI.XRLabel xrLabel64;
        private DevExpress.XtraReports.UI.XRLabel xrLabel66;
        /// <summary>
        /// The categorizacion set follows the same rule as calidad: three fixed fields, each
        /// addressed by its own name.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel categorizacion3;
        private DevExpress.XtraReports.UI.XRLabel categorizacion2;
        private DevExpress.XtraReports.UI.XRLabel categorizacion1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel70;
        private DevExpress.XtraReports.UI.XRPanel xrPanel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel62;
        private DevExpress.XtraReports.UI.XRLabel xrLabel65;
        private DevExpress.XtraReports.UI.XRLabel xrLabel71;
        /// <summary>
        /// consistentes, flora, hongos and trichomona are separate labels inside xrPanel7's group
        /// of fields. observaciones sits after them as one more individual label.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel consistentes;
        private DevExpress.XtraReports.UI.XRLabel xrLabel73;
        private DevExpress.XtraReports.UI.XRLabel flora;
        private DevExpress.XtraReports.UI.XRLabel hongos;
        private DevExpress.XtraReports.UI.XRLabel trichomona;
        private DevExpress.XtraReports.UI.XRLabel xrLabel77;
        private DevExpress.XtraReports.UI.XRLabel observaciones;
        private DevExpress.XtraReports.UI.XRPanel xrPanel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel79;
        private DevExpress.XtraReports.UI.XRLabel xrLabel80;
        /// <summary>
        /// The microscopic-change labels from celulasendo to cambiosinflamacion are independent
        /// fields. A label nobody writes to keeps whatever text it was given at design time.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel celulasendo;
        private DevExpress.XtraReports.UI.XRLabel atrofia;
        private DevExpress.XtraReports.UI.XRLabel xrLabel83;
        private DevExpress.XtraReports.UI.XRLabel xrLabel84;
        private DevExpress.XtraReports.UI.XRLabel xrLabel85;
        private DevExpress.XtraReports.UI.XRLabel celulasgland;
        private DevExpress.XtraReports.UI.XRLabel xrLabel87;
        private DevExpress.XtraReports.UI.XRLabel cambiosdiu;
        private DevExpress.XtraReports.UI.XRLabel cambiosradiacion;
        private DevExpress.XtraReports.UI.XRLabel cambiosinflamacion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel91;
        private DevExpress.XtraReports.UI.XRLabel xrLabel67;
        private DevExpress.XtraReports.UI.XRLabel xrLabel68;
        private DevExpress.XtraReports.UI.XRLabel otros;
        private DevExpress.XtraReports.UI.XRLabel efectoscito;
        private DevExpress.XtraReports.UI.XRLabel nombres;
        private DevExpress.XtraReports.UI.XRLabel xrLabel53;
        private DevExpress.XtraReports.UI.XRLabel xrLabel52;
        private DevExpress.XtraReports.UI.XRLabel xrLabel48;
        private DevExpress.XtraReports.UI.XRPanel xrPanel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel93;
        private DevExpress.XtraReports.UI.XRLabel xrLabel94;
        private DevExpress.XtraReports.UI.XRLabel xrLabel95;
        /// <summary>
        /// The escamosas fields are declared in the order 4, 3, 2, 1, then 6, 5. Code reaches them
        /// by name, so the number suffix matters and declaration order does not.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel escamosas4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel97;
        private DevExpress.XtraReports.UI.XRLabel escamosas3;
        private DevExpress.XtraReports.UI.XRLabel escamosas2;
        private DevExpress.XtraReports.UI.XRLabel escamosas1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel101;
        private DevExpress.XtraReports.UI.XRLabel xrLabel69;
        private DevExpress.XtraReports.UI.XRLabel xrLabel72;
        private DevExpress.XtraReports.UI.XRLabel escamosas6;
        private DevExpress.XtraReports.UI.XRLabel escamosas5;
        private DevExpress.XtraReports.UI.XRPanel xrPanel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel76;
        private DevExpress.XtraReports.UI.XRLabel xrLabel78;
        /// <summary>
        /// The glandulares fields run from 1 to 8 but are declared out of sequence, as the
        /// escamosas fields are. Any new option needs its own field here and a matching control in
        /// the layout.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel glandulares6;
        private DevExpress.XtraReports.UI.XRLabel glandulares5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel86;
        private DevExpress.XtraReports.UI.XRLabel xrLabel88;
        private DevExpress.XtraReports.UI.XRLabel xrLabel89;
        private DevExpress.XtraReports.UI.XRLabel glandulares4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel102;
        private DevExpress.XtraReports.UI.XRLabel glandulares3;
        private DevExpress.XtraReports.UI.XRLabel glandulares2;
        private DevExpress.XtraReports.UI.XRLabel glandulares1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel106;
        private DevExpress.XtraReports.UI.XRLabel xrLabel107;
        private DevExpress.XtraReports.UI.XRLabel xrLabel108;
        private DevExpress.XtraReports.UI.XRLabel glandulares8;
        private DevExpress.XtraReports.UI.XRLabel glandulares7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel111;
        /// <summary>
        /// This is the Cit counterpart of the Pat block above: one picture box and four labels.
        /// Keeping both blocks the same size keeps them aligned when printed side by side or in
        /// sequence.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox ImFirmaCitologo;
        private DevExpress.XtraReports.UI.XRLabel EspecialistaCit;
        private DevExpress.XtraReports.UI.XRLabel cedulaCit;
        private DevExpress.XtraReports.UI.XRLabel RegistroCit;
        private DevExpress.XtraReports.UI.XRLabel especialidadCit;
        private DevExpress.XtraReports.UI.XRLabel fecsalida;
        private DevExpress.XtraReports.UI.XRLabel xrLabel57;
        private DevExpress.XtraReports.UI.XRLabel anormalidad;
        private DevExpress.XtraReports.UI.XRLabel otroscatgen;
        private DevExpress.XtraReports.UI.XRLabel otrosmicro;
        /// <summary>
        /// A named control style. Every control that references it takes its font, colours and
        /// borders, so editing the style changes all of those controls at once.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRLabel apellidos;
        private DevExpress.XtraReports.UI.XRLabel otroscambinflama;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xc;
        private DevExpress.XtraReports.UI.XRLabel xa;
        private DevExpress.XtraReports.UI.XRLabel xp;
        private DevExpress.XtraReports.UI.XRLabel xg;
        private DevExpress.XtraReports.UI.XRLabel xnumero1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xedad1;
        private DevExpress.XtraReports.UI.XRLabel xmunicipio;
        private DevExpress.XtraReports.UI.XRLabel xsedeatencion;
        /// <summary>
        /// gesta, abortos, cesareas and partos are four separate labels. Any relation between their
        /// numbers is not enforced by the report and is up to the code that fills them.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel gesta;
        private DevExpress.XtraReports.UI.XRLabel abortos;
        private DevExpress.XtraReports.UI.XRLabel cesareas;
        private DevExpress.XtraReports.UI.XRLabel partos;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        /// <summary>
        /// Besides xfechanac1, the three labels xanonac, xmesnac and xdianac below are separate
        /// fields. Keeping them consistent with xfechanac1 and with each other is left to whatever
        /// code writes them.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xfechanac1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrEmpresa;
        private DevExpress.XtraReports.UI.XRLabel xanonac;
        private DevExpress.XtraReports.UI.XRLabel xmesnac;
        private DevExpress.XtraReports.UI.XRLabel xdianac;
        private DevExpress.XtraReports.UI.XRLabel xrLabel81;
        private DevExpress.XtraReports.UI.XRLabel xrLabel74;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel54;
        private DevExpress.XtraReports.UI.XRLabel xrLabel82;
        /// <summary>
        /// xrMesElab, xrDiaElab and xrAnoElab are declared far apart but are three independent
        /// labels. Each needs its own value.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrMesElab;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        private DevExpress.XtraReports.UI.XRLabel xnhc;
        private DevExpress.XtraReports.UI.XRLabel xconsecutivo;
        private DevExpress.XtraReports.UI.XRLabel xrDiaElab;
        private DevExpress.XtraReports.UI.XRLabel xrLabel96;
        private DevExpress.XtraReports.UI.XRLabel xrLabel92;
        private DevExpress.XtraReports.UI.XRLabel xrLabel90;
        private DevExpress.XtraReports.UI.XRLabel xrAnoElab;
        private DevExpress.XtraReports.UI.XRLabel Titulo;
        /// <summary>
        /// Unlike the control fields, these four strings start as empty strings rather than null.
        /// String members such as Length or Trim can therefore be called on them before anything
        /// assigns a value. The vrutacit and vrutapat suffixes match the Cit and Pat control
        /// blocks.
        /// </summary>
        private string vGProfId = "";
        private string vGProfAdic = "";
        private string vrutacit = "";
        private string vrutapat = "";

        /// <summary>
        /// The constructor takes no arguments and does nothing beyond calling InitializeComponent.
        /// Any data the report prints has to reach it after construction.
        /// </summary>
        public ReporteCitologia()
        {
            // Any line added before this call that used a control field would find it null, since
            // none of those fields has an initializer. Constructor additions belong after this
            // statement.
            InitializeComponent();
        }

        #region Designer generated code

        /// <summary>
        /// Builds the layout: the bands, then their controls placed top to bottom (panels hold
        /// the form's blocks; their controls are placed relative to the panel).
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.LogoEmpresa = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.EspecialistaPat = new DevExpress.XtraReports.UI.XRLabel();
            this.RegistroPat = new DevExpress.XtraReports.UI.XRLabel();
            this.cedulaPat = new DevExpress.XtraReports.UI.XRLabel();
            this.ImFirmaPatologo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.especialidadPat = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xnombre = new DevExpress.XtraReports.UI.XRLabel();
            this.xnombre1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xtipo = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.citolosi = new DevExpress.XtraReports.UI.XRLabel();
            this.citolono = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel33 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel34 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel35 = new DevExpress.XtraReports.UI.XRLabel();
            this.embnosabe = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel27 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            this.embno = new DevExpress.XtraReports.UI.XRLabel();
            this.embsi = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel22 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel21 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.edadprimerela = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel50 = new DevExpress.XtraReports.UI.XRLabel();
            this.cargo = new DevExpress.XtraReports.UI.XRLabel();
            this.fechatoma = new DevExpress.XtraReports.UI.XRLabel();
            this.aspcuello = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel46 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel3 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel49 = new DevExpress.XtraReports.UI.XRLabel();
            this.fecradio = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel51 = new DevExpress.XtraReports.UI.XRLabel();
            this.fecconi = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel47 = new DevExpress.XtraReports.UI.XRLabel();
            this.fechiste = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel45 = new DevExpress.XtraReports.UI.XRLabel();
            this.feccaut = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel44 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel43 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel42 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
            this.conizacion = new DevExpress.XtraReports.UI.XRLabel();
            this.radioterapia = new DevExpress.XtraReports.UI.XRLabel();
            this.histerectomia = new DevExpress.XtraReports.UI.XRLabel();
            this.cauterizacion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel38 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel28 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel30 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel36 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
            this.resultnormal = new DevExpress.XtraReports.UI.XRLabel();
            this.resultanormal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel40 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel41 = new DevExpress.XtraReports.UI.XRLabel();
            this.resultnosabia = new DevExpress.XtraReports.UI.XRLabel();
            this.fechacito = new DevExpress.XtraReports.UI.XRLabel();
            this.fechamenstrua = new DevExpress.XtraReports.UI.XRLabel();
            this.anosplanif = new DevExpress.XtraReports.UI.XRLabel();
            this.mesesplanif = new DevExpress.XtraReports.UI.XRLabel();
            this.metodoplanif = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel5 = new DevExpress.XtraReports.UI.XRPanel();
            this.calidad3 = new DevExpress.XtraReports.UI.XRLabel();
            this.calidad2 = new DevExpress.XtraReports.UI.XRLabel();
            this.calidad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel56 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel55 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel59 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel61 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel60 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel58 = new DevExpress.XtraReports.UI.XRLabel();
            this.calidad4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel6 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel63 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel64 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel66 = new DevExpress.XtraReports.UI.XRLabel();
            this.categorizacion3 = new DevExpress.XtraReports.UI.XRLabel();
            this.categorizacion2 = new DevExpress.XtraReports.UI.XRLabel();
            this.categorizacion1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel70 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel7 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel62 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel65 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel71 = new DevExpress.XtraReports.UI.XRLabel();
            this.consistentes = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel73 = new DevExpress.XtraReports.UI.XRLabel();
            this.flora = new DevExpress.XtraReports.UI.XRLabel();
            this.hongos = new DevExpress.XtraReports.UI.XRLabel();
            this.trichomona = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel77 = new DevExpress.XtraReports.UI.XRLabel();
            this.observaciones = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel8 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel79 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel80 = new DevExpress.XtraReports.UI.XRLabel();
            this.celulasendo = new DevExpress.XtraReports.UI.XRLabel();
            this.atrofia = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel83 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel84 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel85 = new DevExpress.XtraReports.UI.XRLabel();
            this.celulasgland = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel87 = new DevExpress.XtraReports.UI.XRLabel();
            this.cambiosdiu = new DevExpress.XtraReports.UI.XRLabel();
            this.cambiosradiacion = new DevExpress.XtraReports.UI.XRLabel();
            this.cambiosinflamacion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel91 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel67 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel68 = new DevExpress.XtraReports.UI.XRLabel();
            this.otros = new DevExpress.XtraReports.UI.XRLabel();
            this.efectoscito = new DevExpress.XtraReports.UI.XRLabel();
            this.nombres = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel53 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel52 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel48 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel4 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel93 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel94 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel95 = new DevExpress.XtraReports.UI.XRLabel();
            this.escamosas4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel97 = new DevExpress.XtraReports.UI.XRLabel();
            this.escamosas3 = new DevExpress.XtraReports.UI.XRLabel();
            this.escamosas2 = new DevExpress.XtraReports.UI.XRLabel();
            this.escamosas1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel101 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel69 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel72 = new DevExpress.XtraReports.UI.XRLabel();
            this.escamosas6 = new DevExpress.XtraReports.UI.XRLabel();
            this.escamosas5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel9 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel76 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel78 = new DevExpress.XtraReports.UI.XRLabel();
            this.glandulares6 = new DevExpress.XtraReports.UI.XRLabel();
            this.glandulares5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel86 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel88 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel89 = new DevExpress.XtraReports.UI.XRLabel();
            this.glandulares4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel102 = new DevExpress.XtraReports.UI.XRLabel();
            this.glandulares3 = new DevExpress.XtraReports.UI.XRLabel();
            this.glandulares2 = new DevExpress.XtraReports.UI.XRLabel();
            this.glandulares1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel106 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel107 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel108 = new DevExpress.XtraReports.UI.XRLabel();
            this.glandulares8 = new DevExpress.XtraReports.UI.XRLabel();
            this.glandulares7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel111 = new DevExpress.XtraReports.UI.XRLabel();
            this.ImFirmaCitologo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.EspecialistaCit = new DevExpress.XtraReports.UI.XRLabel();
            this.cedulaCit = new DevExpress.XtraReports.UI.XRLabel();
            this.RegistroCit = new DevExpress.XtraReports.UI.XRLabel();
            this.especialidadCit = new DevExpress.XtraReports.UI.XRLabel();
            this.fecsalida = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel57 = new DevExpress.XtraReports.UI.XRLabel();
            this.anormalidad = new DevExpress.XtraReports.UI.XRLabel();
            this.otroscatgen = new DevExpress.XtraReports.UI.XRLabel();
            this.otrosmicro = new DevExpress.XtraReports.UI.XRLabel();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.apellidos = new DevExpress.XtraReports.UI.XRLabel();
            this.otroscambinflama = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xc = new DevExpress.XtraReports.UI.XRLabel();
            this.xa = new DevExpress.XtraReports.UI.XRLabel();
            this.xp = new DevExpress.XtraReports.UI.XRLabel();
            this.xg = new DevExpress.XtraReports.UI.XRLabel();
            this.xnumero1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xedad1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xmunicipio = new DevExpress.XtraReports.UI.XRLabel();
            this.xsedeatencion = new DevExpress.XtraReports.UI.XRLabel();
            this.gesta = new DevExpress.XtraReports.UI.XRLabel();
            this.abortos = new DevExpress.XtraReports.UI.XRLabel();
            this.cesareas = new DevExpress.XtraReports.UI.XRLabel();
            this.partos = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xfechanac1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrEmpresa = new DevExpress.XtraReports.UI.XRLabel();
            this.xanonac = new DevExpress.XtraReports.UI.XRLabel();
            this.xmesnac = new DevExpress.XtraReports.UI.XRLabel();
            this.xdianac = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel81 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel74 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel54 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel82 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrMesElab = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            this.xnhc = new DevExpress.XtraReports.UI.XRLabel();
            this.xconsecutivo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrDiaElab = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel96 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel92 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel90 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrAnoElab = new DevExpress.XtraReports.UI.XRLabel();
            this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.LogoEmpresa,
            this.xrEmpresa});
            this.TopMargin.HeightF = 51F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // LogoEmpresa
            // 
            this.LogoEmpresa.ImageUrl = "~/Images/Reportes/LogoReporte.png";
            this.LogoEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.LogoEmpresa.Name = "LogoEmpresa";
            this.LogoEmpresa.SizeF = new System.Drawing.SizeF(183.9233F, 50.8654F);
            this.LogoEmpresa.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.LogoEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            this.LogoEmpresa.StylePriority.UsePadding = false;
            this.LogoEmpresa.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.LogoEmpresa_BeforePrint);
            // 
            // xrEmpresa
            // 
            this.xrEmpresa.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrEmpresa.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrEmpresa.LocationFloat = new DevExpress.Utils.PointFloat(212.5F, 12.5F);
            this.xrEmpresa.Multiline = true;
            this.xrEmpresa.Name = "xrEmpresa";
            this.xrEmpresa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmpresa.SizeF = new System.Drawing.SizeF(382.6646F, 24.0833F);
            this.xrEmpresa.StylePriority.UseBorders = false;
            this.xrEmpresa.StylePriority.UseFont = false;
            this.xrEmpresa.StylePriority.UseTextAlignment = false;
            this.xrEmpresa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Titulo,
            this.xrPanel2});
            this.PageHeader.HeightF = 48.1569F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Titulo
            // 
            this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Titulo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(2F, 0F);
            this.Titulo.Multiline = true;
            this.Titulo.Name = "Titulo";
            this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Titulo.SizeF = new System.Drawing.SizeF(796F, 20.4069F);
            this.Titulo.StylePriority.UseBorders = false;
            this.Titulo.StylePriority.UseFont = false;
            this.Titulo.StylePriority.UseTextAlignment = false;
            this.Titulo.Text = "FORMATO DE SOLICITUD Y RESULTADO DE CITOLOGÍA CERVICOUTERINA";
            this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel2
            // 
            this.xrPanel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xnhc,
            this.xconsecutivo,
            this.xrLabel96,
            this.xrLabel92,
            this.xrDiaElab,
            this.xrLabel90,
            this.xrMesElab,
            this.xrLabel82,
            this.xrAnoElab});
            this.xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(2F, 22.4069F);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.SizeF = new System.Drawing.SizeF(796F, 21.75F);
            this.xrPanel2.StylePriority.UseBorders = false;
            // 
            // xnhc
            // 
            this.xnhc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnhc.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xnhc.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xnhc.Name = "xnhc";
            this.xnhc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnhc.SizeF = new System.Drawing.SizeF(110F, 16.75F);
            this.xnhc.StylePriority.UseBorders = false;
            this.xnhc.StylePriority.UseFont = false;
            this.xnhc.StylePriority.UseTextAlignment = false;
            this.xnhc.Text = "No. CITOLOGÍA:";
            this.xnhc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xconsecutivo
            // 
            this.xconsecutivo.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xconsecutivo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xconsecutivo.LocationFloat = new DevExpress.Utils.PointFloat(114F, 2F);
            this.xconsecutivo.Name = "xconsecutivo";
            this.xconsecutivo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xconsecutivo.SizeF = new System.Drawing.SizeF(130F, 16.75F);
            this.xconsecutivo.StylePriority.UseBorders = false;
            this.xconsecutivo.StylePriority.UseFont = false;
            this.xconsecutivo.StylePriority.UseTextAlignment = false;
            this.xconsecutivo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel96
            // 
            this.xrLabel96.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel96.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel96.LocationFloat = new DevExpress.Utils.PointFloat(246F, 2F);
            this.xrLabel96.Name = "xrLabel96";
            this.xrLabel96.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel96.SizeF = new System.Drawing.SizeF(160F, 16.75F);
            this.xrLabel96.StylePriority.UseBorders = false;
            this.xrLabel96.StylePriority.UseFont = false;
            this.xrLabel96.StylePriority.UseTextAlignment = false;
            this.xrLabel96.Text = "FECHA DE ELABORACIÓN:";
            this.xrLabel96.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel92
            // 
            this.xrLabel92.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel92.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel92.LocationFloat = new DevExpress.Utils.PointFloat(408F, 2F);
            this.xrLabel92.Name = "xrLabel92";
            this.xrLabel92.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel92.SizeF = new System.Drawing.SizeF(35F, 16.75F);
            this.xrLabel92.StylePriority.UseBorders = false;
            this.xrLabel92.StylePriority.UseFont = false;
            this.xrLabel92.StylePriority.UseTextAlignment = false;
            this.xrLabel92.Text = "DÍA";
            this.xrLabel92.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrDiaElab
            // 
            this.xrDiaElab.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrDiaElab.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrDiaElab.LocationFloat = new DevExpress.Utils.PointFloat(445F, 2F);
            this.xrDiaElab.Name = "xrDiaElab";
            this.xrDiaElab.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrDiaElab.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.xrDiaElab.StylePriority.UseBorders = false;
            this.xrDiaElab.StylePriority.UseFont = false;
            this.xrDiaElab.StylePriority.UseTextAlignment = false;
            this.xrDiaElab.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel90
            // 
            this.xrLabel90.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel90.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel90.LocationFloat = new DevExpress.Utils.PointFloat(487F, 2F);
            this.xrLabel90.Name = "xrLabel90";
            this.xrLabel90.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel90.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.xrLabel90.StylePriority.UseBorders = false;
            this.xrLabel90.StylePriority.UseFont = false;
            this.xrLabel90.StylePriority.UseTextAlignment = false;
            this.xrLabel90.Text = "MES";
            this.xrLabel90.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrMesElab
            // 
            this.xrMesElab.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrMesElab.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrMesElab.LocationFloat = new DevExpress.Utils.PointFloat(529F, 2F);
            this.xrMesElab.Name = "xrMesElab";
            this.xrMesElab.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrMesElab.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.xrMesElab.StylePriority.UseBorders = false;
            this.xrMesElab.StylePriority.UseFont = false;
            this.xrMesElab.StylePriority.UseTextAlignment = false;
            this.xrMesElab.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel82
            // 
            this.xrLabel82.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel82.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel82.LocationFloat = new DevExpress.Utils.PointFloat(571F, 2F);
            this.xrLabel82.Name = "xrLabel82";
            this.xrLabel82.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel82.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.xrLabel82.StylePriority.UseBorders = false;
            this.xrLabel82.StylePriority.UseFont = false;
            this.xrLabel82.StylePriority.UseTextAlignment = false;
            this.xrLabel82.Text = "AÑO";
            this.xrLabel82.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrAnoElab
            // 
            this.xrAnoElab.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrAnoElab.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xrAnoElab.LocationFloat = new DevExpress.Utils.PointFloat(613F, 2F);
            this.xrAnoElab.Name = "xrAnoElab";
            this.xrAnoElab.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrAnoElab.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrAnoElab.StylePriority.UseBorders = false;
            this.xrAnoElab.StylePriority.UseFont = false;
            this.xrAnoElab.StylePriority.UseTextAlignment = false;
            this.xrAnoElab.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel81,
            this.xnombre,
            this.xnombre1,
            this.xtipo,
            this.xnumero1,
            this.xedad,
            this.xedad1,
            this.xrLabel4,
            this.xrLabel10,
            this.xdianac,
            this.xrLabel11,
            this.xmesnac,
            this.xrLabel12,
            this.xanonac,
            this.xfechanac1,
            this.xrLabel6,
            this.xsedeatencion,
            this.xrLabel8,
            this.xmunicipio,
            this.xrLabel18,
            this.xg,
            this.gesta,
            this.xp,
            this.partos,
            this.xc,
            this.cesareas,
            this.xa,
            this.abortos,
            this.xrLabel74,
            this.xrPanel1,
            this.xrPanel3,
            this.xrLabel7,
            this.xrLabel46,
            this.aspcuello,
            this.xrLabel50,
            this.apellidos,
            this.xrLabel52,
            this.nombres,
            this.xrLabel53,
            this.cargo,
            this.xrLabel48,
            this.fechatoma,
            this.xrLabel51,
            this.xrLabel54,
            this.xrPanel5,
            this.xrPanel6,
            this.xrPanel7,
            this.xrPanel8,
            this.xrPanel4,
            this.xrPanel9,
            this.observaciones});
            this.Detail.Font = new System.Drawing.Font("Arial", 12F);
            this.Detail.HeightF = 974.25F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel81
            // 
            this.xrLabel81.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel81.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel81.LocationFloat = new DevExpress.Utils.PointFloat(2F, 0F);
            this.xrLabel81.Name = "xrLabel81";
            this.xrLabel81.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel81.SizeF = new System.Drawing.SizeF(796F, 18F);
            this.xrLabel81.StylePriority.UseBorders = false;
            this.xrLabel81.StylePriority.UseFont = false;
            this.xrLabel81.StylePriority.UseTextAlignment = false;
            this.xrLabel81.Text = "I. DATOS DE LA USUARIA";
            this.xrLabel81.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xnombre
            // 
            this.xnombre.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xnombre.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(2F, 20F);
            this.xnombre.Name = "xnombre";
            this.xnombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre.SizeF = new System.Drawing.SizeF(150F, 16.75F);
            this.xnombre.StylePriority.UseBorders = false;
            this.xnombre.StylePriority.UseFont = false;
            this.xnombre.StylePriority.UseTextAlignment = false;
            this.xnombre.Text = "NOMBRES Y APELLIDOS:";
            this.xnombre.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xnombre1
            // 
            this.xnombre1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xnombre1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(154F, 20F);
            this.xnombre1.Name = "xnombre1";
            this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnombre1.SizeF = new System.Drawing.SizeF(330F, 16.75F);
            this.xnombre1.StylePriority.UseBorders = false;
            this.xnombre1.StylePriority.UseFont = false;
            this.xnombre1.StylePriority.UseTextAlignment = false;
            this.xnombre1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xtipo
            // 
            this.xtipo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtipo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(486F, 20F);
            this.xtipo.Name = "xtipo";
            this.xtipo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xtipo.SizeF = new System.Drawing.SizeF(120F, 16.75F);
            this.xtipo.StylePriority.UseBorders = false;
            this.xtipo.StylePriority.UseFont = false;
            this.xtipo.StylePriority.UseTextAlignment = false;
            this.xtipo.Text = "IDENTIFICACIÓN:";
            this.xtipo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xnumero1
            // 
            this.xnumero1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xnumero1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(608F, 20F);
            this.xnumero1.Name = "xnumero1";
            this.xnumero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xnumero1.SizeF = new System.Drawing.SizeF(180F, 16.75F);
            this.xnumero1.StylePriority.UseBorders = false;
            this.xnumero1.StylePriority.UseFont = false;
            this.xnumero1.StylePriority.UseTextAlignment = false;
            this.xnumero1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xedad
            // 
            this.xedad.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xedad.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(2F, 38.75F);
            this.xedad.Name = "xedad";
            this.xedad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad.SizeF = new System.Drawing.SizeF(50F, 16.75F);
            this.xedad.StylePriority.UseBorders = false;
            this.xedad.StylePriority.UseFont = false;
            this.xedad.StylePriority.UseTextAlignment = false;
            this.xedad.Text = "EDAD:";
            this.xedad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xedad1
            // 
            this.xedad1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xedad1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xedad1.LocationFloat = new DevExpress.Utils.PointFloat(54F, 38.75F);
            this.xedad1.Name = "xedad1";
            this.xedad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xedad1.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xedad1.StylePriority.UseBorders = false;
            this.xedad1.StylePriority.UseFont = false;
            this.xedad1.StylePriority.UseTextAlignment = false;
            this.xedad1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(116F, 38.75F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(150F, 16.75F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "FECHA DE NACIMIENTO:";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel10.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(268F, 38.75F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(35F, 16.75F);
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "DÍA";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xdianac
            // 
            this.xdianac.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xdianac.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xdianac.LocationFloat = new DevExpress.Utils.PointFloat(305F, 38.75F);
            this.xdianac.Name = "xdianac";
            this.xdianac.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xdianac.SizeF = new System.Drawing.SizeF(35F, 16.75F);
            this.xdianac.StylePriority.UseBorders = false;
            this.xdianac.StylePriority.UseFont = false;
            this.xdianac.StylePriority.UseTextAlignment = false;
            this.xdianac.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel11
            // 
            this.xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel11.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(342F, 38.75F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.xrLabel11.StylePriority.UseBorders = false;
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            this.xrLabel11.Text = "MES";
            this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xmesnac
            // 
            this.xmesnac.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xmesnac.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xmesnac.LocationFloat = new DevExpress.Utils.PointFloat(384F, 38.75F);
            this.xmesnac.Name = "xmesnac";
            this.xmesnac.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xmesnac.SizeF = new System.Drawing.SizeF(35F, 16.75F);
            this.xmesnac.StylePriority.UseBorders = false;
            this.xmesnac.StylePriority.UseFont = false;
            this.xmesnac.StylePriority.UseTextAlignment = false;
            this.xmesnac.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel12
            // 
            this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel12.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(421F, 38.75F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.xrLabel12.StylePriority.UseBorders = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            this.xrLabel12.Text = "AÑO";
            this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xanonac
            // 
            this.xanonac.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xanonac.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xanonac.LocationFloat = new DevExpress.Utils.PointFloat(463F, 38.75F);
            this.xanonac.Name = "xanonac";
            this.xanonac.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xanonac.SizeF = new System.Drawing.SizeF(50F, 16.75F);
            this.xanonac.StylePriority.UseBorders = false;
            this.xanonac.StylePriority.UseFont = false;
            this.xanonac.StylePriority.UseTextAlignment = false;
            this.xanonac.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xfechanac1
            // 
            this.xfechanac1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xfechanac1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xfechanac1.LocationFloat = new DevExpress.Utils.PointFloat(515F, 38.75F);
            this.xfechanac1.Name = "xfechanac1";
            this.xfechanac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xfechanac1.SizeF = new System.Drawing.SizeF(120F, 16.75F);
            this.xfechanac1.StylePriority.UseBorders = false;
            this.xfechanac1.StylePriority.UseFont = false;
            this.xfechanac1.StylePriority.UseTextAlignment = false;
            this.xfechanac1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(2F, 57.5F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(140F, 16.75F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "SEDE DE ATENCIÓN:";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xsedeatencion
            // 
            this.xsedeatencion.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xsedeatencion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xsedeatencion.LocationFloat = new DevExpress.Utils.PointFloat(144F, 57.5F);
            this.xsedeatencion.Name = "xsedeatencion";
            this.xsedeatencion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xsedeatencion.SizeF = new System.Drawing.SizeF(250F, 16.75F);
            this.xsedeatencion.StylePriority.UseBorders = false;
            this.xsedeatencion.StylePriority.UseFont = false;
            this.xsedeatencion.StylePriority.UseTextAlignment = false;
            this.xsedeatencion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel8
            // 
            this.xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel8.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(396F, 57.5F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(90F, 16.75F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "MUNICIPIO:";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xmunicipio
            // 
            this.xmunicipio.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xmunicipio.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xmunicipio.LocationFloat = new DevExpress.Utils.PointFloat(488F, 57.5F);
            this.xmunicipio.Name = "xmunicipio";
            this.xmunicipio.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xmunicipio.SizeF = new System.Drawing.SizeF(300F, 16.75F);
            this.xmunicipio.StylePriority.UseBorders = false;
            this.xmunicipio.StylePriority.UseFont = false;
            this.xmunicipio.StylePriority.UseTextAlignment = false;
            this.xmunicipio.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel18
            // 
            this.xrLabel18.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel18.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(2F, 76.25F);
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel18.SizeF = new System.Drawing.SizeF(110F, 16.75F);
            this.xrLabel18.StylePriority.UseBorders = false;
            this.xrLabel18.StylePriority.UseFont = false;
            this.xrLabel18.StylePriority.UseTextAlignment = false;
            this.xrLabel18.Text = "GINECOBSTETRICIA:";
            this.xrLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xg
            // 
            this.xg.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xg.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xg.LocationFloat = new DevExpress.Utils.PointFloat(114F, 76.25F);
            this.xg.Name = "xg";
            this.xg.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xg.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.xg.StylePriority.UseBorders = false;
            this.xg.StylePriority.UseFont = false;
            this.xg.StylePriority.UseTextAlignment = false;
            this.xg.Text = "G";
            this.xg.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // gesta
            // 
            this.gesta.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.gesta.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gesta.LocationFloat = new DevExpress.Utils.PointFloat(136F, 76.25F);
            this.gesta.Name = "gesta";
            this.gesta.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.gesta.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.gesta.StylePriority.UseBorders = false;
            this.gesta.StylePriority.UseFont = false;
            this.gesta.StylePriority.UseTextAlignment = false;
            this.gesta.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xp
            // 
            this.xp.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xp.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xp.LocationFloat = new DevExpress.Utils.PointFloat(178F, 76.25F);
            this.xp.Name = "xp";
            this.xp.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xp.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.xp.StylePriority.UseBorders = false;
            this.xp.StylePriority.UseFont = false;
            this.xp.StylePriority.UseTextAlignment = false;
            this.xp.Text = "P";
            this.xp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // partos
            // 
            this.partos.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.partos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.partos.LocationFloat = new DevExpress.Utils.PointFloat(200F, 76.25F);
            this.partos.Name = "partos";
            this.partos.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.partos.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.partos.StylePriority.UseBorders = false;
            this.partos.StylePriority.UseFont = false;
            this.partos.StylePriority.UseTextAlignment = false;
            this.partos.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xc
            // 
            this.xc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xc.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xc.LocationFloat = new DevExpress.Utils.PointFloat(242F, 76.25F);
            this.xc.Name = "xc";
            this.xc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xc.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.xc.StylePriority.UseBorders = false;
            this.xc.StylePriority.UseFont = false;
            this.xc.StylePriority.UseTextAlignment = false;
            this.xc.Text = "C";
            this.xc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // cesareas
            // 
            this.cesareas.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.cesareas.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cesareas.LocationFloat = new DevExpress.Utils.PointFloat(264F, 76.25F);
            this.cesareas.Name = "cesareas";
            this.cesareas.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cesareas.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.cesareas.StylePriority.UseBorders = false;
            this.cesareas.StylePriority.UseFont = false;
            this.cesareas.StylePriority.UseTextAlignment = false;
            this.cesareas.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xa
            // 
            this.xa.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xa.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xa.LocationFloat = new DevExpress.Utils.PointFloat(306F, 76.25F);
            this.xa.Name = "xa";
            this.xa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xa.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.xa.StylePriority.UseBorders = false;
            this.xa.StylePriority.UseFont = false;
            this.xa.StylePriority.UseTextAlignment = false;
            this.xa.Text = "A";
            this.xa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // abortos
            // 
            this.abortos.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.abortos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.abortos.LocationFloat = new DevExpress.Utils.PointFloat(328F, 76.25F);
            this.abortos.Name = "abortos";
            this.abortos.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.abortos.SizeF = new System.Drawing.SizeF(40F, 16.75F);
            this.abortos.StylePriority.UseBorders = false;
            this.abortos.StylePriority.UseFont = false;
            this.abortos.StylePriority.UseTextAlignment = false;
            this.abortos.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel74
            // 
            this.xrLabel74.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel74.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel74.LocationFloat = new DevExpress.Utils.PointFloat(2F, 101F);
            this.xrLabel74.Name = "xrLabel74";
            this.xrLabel74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel74.SizeF = new System.Drawing.SizeF(796F, 18F);
            this.xrLabel74.StylePriority.UseBorders = false;
            this.xrLabel74.StylePriority.UseFont = false;
            this.xrLabel74.StylePriority.UseTextAlignment = false;
            this.xrLabel74.Text = "II. ANTECEDENTES";
            this.xrLabel74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel13,
            this.edadprimerela,
            this.xrLabel14,
            this.fechamenstrua,
            this.xrLabel47,
            this.xrLabel15,
            this.metodoplanif,
            this.xrLabel16,
            this.mesesplanif,
            this.xrLabel17,
            this.anosplanif,
            this.xrLabel19,
            this.xrLabel20,
            this.embsi,
            this.xrLabel21,
            this.embno,
            this.xrLabel22,
            this.embnosabe,
            this.xrLabel23,
            this.xrLabel26,
            this.citolosi,
            this.xrLabel27,
            this.citolono,
            this.xrLabel24,
            this.fechacito,
            this.xrLabel49,
            this.xrLabel25,
            this.xrLabel31,
            this.resultnormal,
            this.xrLabel40,
            this.resultanormal,
            this.xrLabel41,
            this.resultnosabia,
            this.xrLabel32,
            this.anormalidad});
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(2F, 121F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(796F, 96.75F);
            this.xrPanel1.StylePriority.UseBorders = false;
            // 
            // xrLabel13
            // 
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel13.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(250F, 16.75F);
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.Text = "Edad de inicio de relaciones sexuales:";
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // edadprimerela
            // 
            this.edadprimerela.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.edadprimerela.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edadprimerela.LocationFloat = new DevExpress.Utils.PointFloat(254F, 2F);
            this.edadprimerela.Name = "edadprimerela";
            this.edadprimerela.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.edadprimerela.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.edadprimerela.StylePriority.UseBorders = false;
            this.edadprimerela.StylePriority.UseFont = false;
            this.edadprimerela.StylePriority.UseTextAlignment = false;
            this.edadprimerela.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel14
            // 
            this.xrLabel14.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel14.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(316F, 2F);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel14.SizeF = new System.Drawing.SizeF(200F, 16.75F);
            this.xrLabel14.StylePriority.UseBorders = false;
            this.xrLabel14.StylePriority.UseFont = false;
            this.xrLabel14.StylePriority.UseTextAlignment = false;
            this.xrLabel14.Text = "Fecha de última menstruación:";
            this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // fechamenstrua
            // 
            this.fechamenstrua.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.fechamenstrua.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fechamenstrua.LocationFloat = new DevExpress.Utils.PointFloat(518F, 2F);
            this.fechamenstrua.Name = "fechamenstrua";
            this.fechamenstrua.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fechamenstrua.SizeF = new System.Drawing.SizeF(80F, 16.75F);
            this.fechamenstrua.StylePriority.UseBorders = false;
            this.fechamenstrua.StylePriority.UseFont = false;
            this.fechamenstrua.StylePriority.UseTextAlignment = false;
            this.fechamenstrua.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel47
            // 
            this.xrLabel47.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel47.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel47.LocationFloat = new DevExpress.Utils.PointFloat(600F, 2F);
            this.xrLabel47.Name = "xrLabel47";
            this.xrLabel47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel47.SizeF = new System.Drawing.SizeF(90F, 16.75F);
            this.xrLabel47.StylePriority.UseBorders = false;
            this.xrLabel47.StylePriority.UseFont = false;
            this.xrLabel47.StylePriority.UseTextAlignment = false;
            this.xrLabel47.Text = "(dd/mm/aaaa)";
            this.xrLabel47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel15
            // 
            this.xrLabel15.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel15.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(2F, 20.75F);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel15.SizeF = new System.Drawing.SizeF(170F, 16.75F);
            this.xrLabel15.StylePriority.UseBorders = false;
            this.xrLabel15.StylePriority.UseFont = false;
            this.xrLabel15.StylePriority.UseTextAlignment = false;
            this.xrLabel15.Text = "Método de planificación:";
            this.xrLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // metodoplanif
            // 
            this.metodoplanif.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.metodoplanif.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metodoplanif.LocationFloat = new DevExpress.Utils.PointFloat(174F, 20.75F);
            this.metodoplanif.Name = "metodoplanif";
            this.metodoplanif.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.metodoplanif.SizeF = new System.Drawing.SizeF(220F, 16.75F);
            this.metodoplanif.StylePriority.UseBorders = false;
            this.metodoplanif.StylePriority.UseFont = false;
            this.metodoplanif.StylePriority.UseTextAlignment = false;
            this.metodoplanif.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel16
            // 
            this.xrLabel16.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel16.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel16.LocationFloat = new DevExpress.Utils.PointFloat(396F, 20.75F);
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel16.SizeF = new System.Drawing.SizeF(130F, 16.75F);
            this.xrLabel16.StylePriority.UseBorders = false;
            this.xrLabel16.StylePriority.UseFont = false;
            this.xrLabel16.StylePriority.UseTextAlignment = false;
            this.xrLabel16.Text = "Tiempo de uso - meses:";
            this.xrLabel16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // mesesplanif
            // 
            this.mesesplanif.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.mesesplanif.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mesesplanif.LocationFloat = new DevExpress.Utils.PointFloat(528F, 20.75F);
            this.mesesplanif.Name = "mesesplanif";
            this.mesesplanif.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mesesplanif.SizeF = new System.Drawing.SizeF(50F, 16.75F);
            this.mesesplanif.StylePriority.UseBorders = false;
            this.mesesplanif.StylePriority.UseFont = false;
            this.mesesplanif.StylePriority.UseTextAlignment = false;
            this.mesesplanif.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel17
            // 
            this.xrLabel17.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel17.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(580F, 20.75F);
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel17.SizeF = new System.Drawing.SizeF(50F, 16.75F);
            this.xrLabel17.StylePriority.UseBorders = false;
            this.xrLabel17.StylePriority.UseFont = false;
            this.xrLabel17.StylePriority.UseTextAlignment = false;
            this.xrLabel17.Text = "años:";
            this.xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // anosplanif
            // 
            this.anosplanif.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.anosplanif.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.anosplanif.LocationFloat = new DevExpress.Utils.PointFloat(632F, 20.75F);
            this.anosplanif.Name = "anosplanif";
            this.anosplanif.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.anosplanif.SizeF = new System.Drawing.SizeF(50F, 16.75F);
            this.anosplanif.StylePriority.UseBorders = false;
            this.anosplanif.StylePriority.UseFont = false;
            this.anosplanif.StylePriority.UseTextAlignment = false;
            this.anosplanif.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel19
            // 
            this.xrLabel19.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel19.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(2F, 39.5F);
            this.xrLabel19.Name = "xrLabel19";
            this.xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel19.SizeF = new System.Drawing.SizeF(160F, 16.75F);
            this.xrLabel19.StylePriority.UseBorders = false;
            this.xrLabel19.StylePriority.UseFont = false;
            this.xrLabel19.StylePriority.UseTextAlignment = false;
            this.xrLabel19.Text = "¿Está embarazada?";
            this.xrLabel19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel20
            // 
            this.xrLabel20.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel20.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(164F, 39.5F);
            this.xrLabel20.Name = "xrLabel20";
            this.xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel20.SizeF = new System.Drawing.SizeF(25F, 16.75F);
            this.xrLabel20.StylePriority.UseBorders = false;
            this.xrLabel20.StylePriority.UseFont = false;
            this.xrLabel20.StylePriority.UseTextAlignment = false;
            this.xrLabel20.Text = "Sí";
            this.xrLabel20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // embsi
            // 
            this.embsi.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.embsi.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.embsi.LocationFloat = new DevExpress.Utils.PointFloat(191F, 39.5F);
            this.embsi.Name = "embsi";
            this.embsi.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.embsi.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.embsi.StylePriority.UseBorders = false;
            this.embsi.StylePriority.UseFont = false;
            this.embsi.StylePriority.UseTextAlignment = false;
            this.embsi.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel21
            // 
            this.xrLabel21.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel21.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel21.LocationFloat = new DevExpress.Utils.PointFloat(213F, 39.5F);
            this.xrLabel21.Name = "xrLabel21";
            this.xrLabel21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel21.SizeF = new System.Drawing.SizeF(25F, 16.75F);
            this.xrLabel21.StylePriority.UseBorders = false;
            this.xrLabel21.StylePriority.UseFont = false;
            this.xrLabel21.StylePriority.UseTextAlignment = false;
            this.xrLabel21.Text = "No";
            this.xrLabel21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // embno
            // 
            this.embno.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.embno.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.embno.LocationFloat = new DevExpress.Utils.PointFloat(240F, 39.5F);
            this.embno.Name = "embno";
            this.embno.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.embno.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.embno.StylePriority.UseBorders = false;
            this.embno.StylePriority.UseFont = false;
            this.embno.StylePriority.UseTextAlignment = false;
            this.embno.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel22
            // 
            this.xrLabel22.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel22.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel22.LocationFloat = new DevExpress.Utils.PointFloat(262F, 39.5F);
            this.xrLabel22.Name = "xrLabel22";
            this.xrLabel22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel22.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel22.StylePriority.UseBorders = false;
            this.xrLabel22.StylePriority.UseFont = false;
            this.xrLabel22.StylePriority.UseTextAlignment = false;
            this.xrLabel22.Text = "No sabe";
            this.xrLabel22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // embnosabe
            // 
            this.embnosabe.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.embnosabe.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.embnosabe.LocationFloat = new DevExpress.Utils.PointFloat(324F, 39.5F);
            this.embnosabe.Name = "embnosabe";
            this.embnosabe.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.embnosabe.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.embnosabe.StylePriority.UseBorders = false;
            this.embnosabe.StylePriority.UseFont = false;
            this.embnosabe.StylePriority.UseTextAlignment = false;
            this.embnosabe.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel23
            // 
            this.xrLabel23.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel23.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(2F, 58.25F);
            this.xrLabel23.Name = "xrLabel23";
            this.xrLabel23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel23.SizeF = new System.Drawing.SizeF(160F, 16.75F);
            this.xrLabel23.StylePriority.UseBorders = false;
            this.xrLabel23.StylePriority.UseFont = false;
            this.xrLabel23.StylePriority.UseTextAlignment = false;
            this.xrLabel23.Text = "¿Citologías previas?";
            this.xrLabel23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel26
            // 
            this.xrLabel26.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel26.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(164F, 58.25F);
            this.xrLabel26.Name = "xrLabel26";
            this.xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel26.SizeF = new System.Drawing.SizeF(25F, 16.75F);
            this.xrLabel26.StylePriority.UseBorders = false;
            this.xrLabel26.StylePriority.UseFont = false;
            this.xrLabel26.StylePriority.UseTextAlignment = false;
            this.xrLabel26.Text = "Sí";
            this.xrLabel26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // citolosi
            // 
            this.citolosi.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.citolosi.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.citolosi.LocationFloat = new DevExpress.Utils.PointFloat(191F, 58.25F);
            this.citolosi.Name = "citolosi";
            this.citolosi.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.citolosi.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.citolosi.StylePriority.UseBorders = false;
            this.citolosi.StylePriority.UseFont = false;
            this.citolosi.StylePriority.UseTextAlignment = false;
            this.citolosi.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel27
            // 
            this.xrLabel27.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel27.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(213F, 58.25F);
            this.xrLabel27.Name = "xrLabel27";
            this.xrLabel27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel27.SizeF = new System.Drawing.SizeF(25F, 16.75F);
            this.xrLabel27.StylePriority.UseBorders = false;
            this.xrLabel27.StylePriority.UseFont = false;
            this.xrLabel27.StylePriority.UseTextAlignment = false;
            this.xrLabel27.Text = "No";
            this.xrLabel27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // citolono
            // 
            this.citolono.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.citolono.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.citolono.LocationFloat = new DevExpress.Utils.PointFloat(240F, 58.25F);
            this.citolono.Name = "citolono";
            this.citolono.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.citolono.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.citolono.StylePriority.UseBorders = false;
            this.citolono.StylePriority.UseFont = false;
            this.citolono.StylePriority.UseTextAlignment = false;
            this.citolono.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel24
            // 
            this.xrLabel24.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel24.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(262F, 58.25F);
            this.xrLabel24.Name = "xrLabel24";
            this.xrLabel24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel24.SizeF = new System.Drawing.SizeF(190F, 16.75F);
            this.xrLabel24.StylePriority.UseBorders = false;
            this.xrLabel24.StylePriority.UseFont = false;
            this.xrLabel24.StylePriority.UseTextAlignment = false;
            this.xrLabel24.Text = "Fecha de la última citología:";
            this.xrLabel24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // fechacito
            // 
            this.fechacito.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.fechacito.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fechacito.LocationFloat = new DevExpress.Utils.PointFloat(454F, 58.25F);
            this.fechacito.Name = "fechacito";
            this.fechacito.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fechacito.SizeF = new System.Drawing.SizeF(80F, 16.75F);
            this.fechacito.StylePriority.UseBorders = false;
            this.fechacito.StylePriority.UseFont = false;
            this.fechacito.StylePriority.UseTextAlignment = false;
            this.fechacito.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel49
            // 
            this.xrLabel49.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel49.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel49.LocationFloat = new DevExpress.Utils.PointFloat(536F, 58.25F);
            this.xrLabel49.Name = "xrLabel49";
            this.xrLabel49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel49.SizeF = new System.Drawing.SizeF(90F, 16.75F);
            this.xrLabel49.StylePriority.UseBorders = false;
            this.xrLabel49.StylePriority.UseFont = false;
            this.xrLabel49.StylePriority.UseTextAlignment = false;
            this.xrLabel49.Text = "(dd/mm/aaaa)";
            this.xrLabel49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel25
            // 
            this.xrLabel25.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel25.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(2F, 77F);
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel25.SizeF = new System.Drawing.SizeF(210F, 16.75F);
            this.xrLabel25.StylePriority.UseBorders = false;
            this.xrLabel25.StylePriority.UseFont = false;
            this.xrLabel25.StylePriority.UseTextAlignment = false;
            this.xrLabel25.Text = "Resultado de la última citología:";
            this.xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel31
            // 
            this.xrLabel31.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel31.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(214F, 77F);
            this.xrLabel31.Name = "xrLabel31";
            this.xrLabel31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel31.SizeF = new System.Drawing.SizeF(55F, 16.75F);
            this.xrLabel31.StylePriority.UseBorders = false;
            this.xrLabel31.StylePriority.UseFont = false;
            this.xrLabel31.StylePriority.UseTextAlignment = false;
            this.xrLabel31.Text = "Normal";
            this.xrLabel31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // resultnormal
            // 
            this.resultnormal.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.resultnormal.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.resultnormal.LocationFloat = new DevExpress.Utils.PointFloat(271F, 77F);
            this.resultnormal.Name = "resultnormal";
            this.resultnormal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.resultnormal.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.resultnormal.StylePriority.UseBorders = false;
            this.resultnormal.StylePriority.UseFont = false;
            this.resultnormal.StylePriority.UseTextAlignment = false;
            this.resultnormal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel40
            // 
            this.xrLabel40.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel40.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel40.LocationFloat = new DevExpress.Utils.PointFloat(293F, 77F);
            this.xrLabel40.Name = "xrLabel40";
            this.xrLabel40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel40.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel40.StylePriority.UseBorders = false;
            this.xrLabel40.StylePriority.UseFont = false;
            this.xrLabel40.StylePriority.UseTextAlignment = false;
            this.xrLabel40.Text = "Anormal";
            this.xrLabel40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // resultanormal
            // 
            this.resultanormal.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.resultanormal.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.resultanormal.LocationFloat = new DevExpress.Utils.PointFloat(355F, 77F);
            this.resultanormal.Name = "resultanormal";
            this.resultanormal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.resultanormal.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.resultanormal.StylePriority.UseBorders = false;
            this.resultanormal.StylePriority.UseFont = false;
            this.resultanormal.StylePriority.UseTextAlignment = false;
            this.resultanormal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel41
            // 
            this.xrLabel41.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel41.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel41.LocationFloat = new DevExpress.Utils.PointFloat(377F, 77F);
            this.xrLabel41.Name = "xrLabel41";
            this.xrLabel41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel41.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel41.StylePriority.UseBorders = false;
            this.xrLabel41.StylePriority.UseFont = false;
            this.xrLabel41.StylePriority.UseTextAlignment = false;
            this.xrLabel41.Text = "No sabe";
            this.xrLabel41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // resultnosabia
            // 
            this.resultnosabia.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.resultnosabia.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.resultnosabia.LocationFloat = new DevExpress.Utils.PointFloat(439F, 77F);
            this.resultnosabia.Name = "resultnosabia";
            this.resultnosabia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.resultnosabia.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.resultnosabia.StylePriority.UseBorders = false;
            this.resultnosabia.StylePriority.UseFont = false;
            this.resultnosabia.StylePriority.UseTextAlignment = false;
            this.resultnosabia.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel32
            // 
            this.xrLabel32.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel32.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel32.LocationFloat = new DevExpress.Utils.PointFloat(461F, 77F);
            this.xrLabel32.Name = "xrLabel32";
            this.xrLabel32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel32.SizeF = new System.Drawing.SizeF(50F, 16.75F);
            this.xrLabel32.StylePriority.UseBorders = false;
            this.xrLabel32.StylePriority.UseFont = false;
            this.xrLabel32.StylePriority.UseTextAlignment = false;
            this.xrLabel32.Text = "¿Cuál?";
            this.xrLabel32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // anormalidad
            // 
            this.anormalidad.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.anormalidad.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.anormalidad.LocationFloat = new DevExpress.Utils.PointFloat(513F, 77F);
            this.anormalidad.Name = "anormalidad";
            this.anormalidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.anormalidad.SizeF = new System.Drawing.SizeF(180F, 16.75F);
            this.anormalidad.StylePriority.UseBorders = false;
            this.anormalidad.StylePriority.UseFont = false;
            this.anormalidad.StylePriority.UseTextAlignment = false;
            this.anormalidad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.anormalidad.Visible = false;
            // 
            // xrPanel3
            // 
            this.xrPanel3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel33,
            this.xrLabel34,
            this.xrLabel35,
            this.xrLabel28,
            this.cauterizacion,
            this.xrLabel36,
            this.feccaut,
            this.xrLabel29,
            this.conizacion,
            this.xrLabel37,
            this.fecconi,
            this.xrLabel30,
            this.histerectomia,
            this.xrLabel38,
            this.fechiste,
            this.xrLabel39,
            this.radioterapia,
            this.xrLabel42,
            this.fecradio});
            this.xrPanel3.LocationFloat = new DevExpress.Utils.PointFloat(2F, 223.75F);
            this.xrPanel3.Name = "xrPanel3";
            this.xrPanel3.SizeF = new System.Drawing.SizeF(796F, 96.75F);
            this.xrPanel3.StylePriority.UseBorders = false;
            // 
            // xrLabel33
            // 
            this.xrLabel33.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel33.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrLabel33.Name = "xrLabel33";
            this.xrLabel33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel33.SizeF = new System.Drawing.SizeF(300F, 16.75F);
            this.xrLabel33.StylePriority.UseBorders = false;
            this.xrLabel33.StylePriority.UseFont = false;
            this.xrLabel33.StylePriority.UseTextAlignment = false;
            this.xrLabel33.Text = "PROCEDIMIENTOS EN CUELLO UTERINO";
            this.xrLabel33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel34
            // 
            this.xrLabel34.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel34.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel34.LocationFloat = new DevExpress.Utils.PointFloat(304F, 2F);
            this.xrLabel34.Name = "xrLabel34";
            this.xrLabel34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel34.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.xrLabel34.StylePriority.UseBorders = false;
            this.xrLabel34.StylePriority.UseFont = false;
            this.xrLabel34.StylePriority.UseTextAlignment = false;
            this.xrLabel34.Text = "SÍ";
            this.xrLabel34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel35
            // 
            this.xrLabel35.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel35.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(326F, 2F);
            this.xrLabel35.Name = "xrLabel35";
            this.xrLabel35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel35.SizeF = new System.Drawing.SizeF(200F, 16.75F);
            this.xrLabel35.StylePriority.UseBorders = false;
            this.xrLabel35.StylePriority.UseFont = false;
            this.xrLabel35.StylePriority.UseTextAlignment = false;
            this.xrLabel35.Text = "FECHA DEL PROCEDIMIENTO";
            this.xrLabel35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel28
            // 
            this.xrLabel28.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel28.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(2F, 20.75F);
            this.xrLabel28.Name = "xrLabel28";
            this.xrLabel28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel28.SizeF = new System.Drawing.SizeF(300F, 16.75F);
            this.xrLabel28.StylePriority.UseBorders = false;
            this.xrLabel28.StylePriority.UseFont = false;
            this.xrLabel28.StylePriority.UseTextAlignment = false;
            this.xrLabel28.Text = "Cauterización";
            this.xrLabel28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // cauterizacion
            // 
            this.cauterizacion.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.cauterizacion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cauterizacion.LocationFloat = new DevExpress.Utils.PointFloat(304F, 20.75F);
            this.cauterizacion.Name = "cauterizacion";
            this.cauterizacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cauterizacion.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.cauterizacion.StylePriority.UseBorders = false;
            this.cauterizacion.StylePriority.UseFont = false;
            this.cauterizacion.StylePriority.UseTextAlignment = false;
            this.cauterizacion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel36
            // 
            this.xrLabel36.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel36.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel36.LocationFloat = new DevExpress.Utils.PointFloat(326F, 20.75F);
            this.xrLabel36.Name = "xrLabel36";
            this.xrLabel36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel36.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel36.StylePriority.UseBorders = false;
            this.xrLabel36.StylePriority.UseFont = false;
            this.xrLabel36.StylePriority.UseTextAlignment = false;
            this.xrLabel36.Text = "Fecha:";
            this.xrLabel36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // feccaut
            // 
            this.feccaut.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.feccaut.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.feccaut.LocationFloat = new DevExpress.Utils.PointFloat(388F, 20.75F);
            this.feccaut.Name = "feccaut";
            this.feccaut.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.feccaut.SizeF = new System.Drawing.SizeF(120F, 16.75F);
            this.feccaut.StylePriority.UseBorders = false;
            this.feccaut.StylePriority.UseFont = false;
            this.feccaut.StylePriority.UseTextAlignment = false;
            this.feccaut.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel29
            // 
            this.xrLabel29.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel29.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(2F, 39.5F);
            this.xrLabel29.Name = "xrLabel29";
            this.xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel29.SizeF = new System.Drawing.SizeF(300F, 16.75F);
            this.xrLabel29.StylePriority.UseBorders = false;
            this.xrLabel29.StylePriority.UseFont = false;
            this.xrLabel29.StylePriority.UseTextAlignment = false;
            this.xrLabel29.Text = "Conización";
            this.xrLabel29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // conizacion
            // 
            this.conizacion.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.conizacion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.conizacion.LocationFloat = new DevExpress.Utils.PointFloat(304F, 39.5F);
            this.conizacion.Name = "conizacion";
            this.conizacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.conizacion.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.conizacion.StylePriority.UseBorders = false;
            this.conizacion.StylePriority.UseFont = false;
            this.conizacion.StylePriority.UseTextAlignment = false;
            this.conizacion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel37
            // 
            this.xrLabel37.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel37.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(326F, 39.5F);
            this.xrLabel37.Name = "xrLabel37";
            this.xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel37.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel37.StylePriority.UseBorders = false;
            this.xrLabel37.StylePriority.UseFont = false;
            this.xrLabel37.StylePriority.UseTextAlignment = false;
            this.xrLabel37.Text = "Fecha:";
            this.xrLabel37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // fecconi
            // 
            this.fecconi.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.fecconi.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fecconi.LocationFloat = new DevExpress.Utils.PointFloat(388F, 39.5F);
            this.fecconi.Name = "fecconi";
            this.fecconi.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fecconi.SizeF = new System.Drawing.SizeF(120F, 16.75F);
            this.fecconi.StylePriority.UseBorders = false;
            this.fecconi.StylePriority.UseFont = false;
            this.fecconi.StylePriority.UseTextAlignment = false;
            this.fecconi.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel30
            // 
            this.xrLabel30.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel30.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel30.LocationFloat = new DevExpress.Utils.PointFloat(2F, 58.25F);
            this.xrLabel30.Name = "xrLabel30";
            this.xrLabel30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel30.SizeF = new System.Drawing.SizeF(300F, 16.75F);
            this.xrLabel30.StylePriority.UseBorders = false;
            this.xrLabel30.StylePriority.UseFont = false;
            this.xrLabel30.StylePriority.UseTextAlignment = false;
            this.xrLabel30.Text = "Histerectomía";
            this.xrLabel30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // histerectomia
            // 
            this.histerectomia.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.histerectomia.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.histerectomia.LocationFloat = new DevExpress.Utils.PointFloat(304F, 58.25F);
            this.histerectomia.Name = "histerectomia";
            this.histerectomia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.histerectomia.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.histerectomia.StylePriority.UseBorders = false;
            this.histerectomia.StylePriority.UseFont = false;
            this.histerectomia.StylePriority.UseTextAlignment = false;
            this.histerectomia.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel38
            // 
            this.xrLabel38.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel38.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(326F, 58.25F);
            this.xrLabel38.Name = "xrLabel38";
            this.xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel38.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel38.StylePriority.UseBorders = false;
            this.xrLabel38.StylePriority.UseFont = false;
            this.xrLabel38.StylePriority.UseTextAlignment = false;
            this.xrLabel38.Text = "Fecha:";
            this.xrLabel38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // fechiste
            // 
            this.fechiste.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.fechiste.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fechiste.LocationFloat = new DevExpress.Utils.PointFloat(388F, 58.25F);
            this.fechiste.Name = "fechiste";
            this.fechiste.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fechiste.SizeF = new System.Drawing.SizeF(120F, 16.75F);
            this.fechiste.StylePriority.UseBorders = false;
            this.fechiste.StylePriority.UseFont = false;
            this.fechiste.StylePriority.UseTextAlignment = false;
            this.fechiste.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel39
            // 
            this.xrLabel39.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel39.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(2F, 77F);
            this.xrLabel39.Name = "xrLabel39";
            this.xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel39.SizeF = new System.Drawing.SizeF(300F, 16.75F);
            this.xrLabel39.StylePriority.UseBorders = false;
            this.xrLabel39.StylePriority.UseFont = false;
            this.xrLabel39.StylePriority.UseTextAlignment = false;
            this.xrLabel39.Text = "Radioterapia en pelvis";
            this.xrLabel39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // radioterapia
            // 
            this.radioterapia.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.radioterapia.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.radioterapia.LocationFloat = new DevExpress.Utils.PointFloat(304F, 77F);
            this.radioterapia.Name = "radioterapia";
            this.radioterapia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.radioterapia.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.radioterapia.StylePriority.UseBorders = false;
            this.radioterapia.StylePriority.UseFont = false;
            this.radioterapia.StylePriority.UseTextAlignment = false;
            this.radioterapia.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel42
            // 
            this.xrLabel42.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel42.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel42.LocationFloat = new DevExpress.Utils.PointFloat(326F, 77F);
            this.xrLabel42.Name = "xrLabel42";
            this.xrLabel42.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel42.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel42.StylePriority.UseBorders = false;
            this.xrLabel42.StylePriority.UseFont = false;
            this.xrLabel42.StylePriority.UseTextAlignment = false;
            this.xrLabel42.Text = "Fecha:";
            this.xrLabel42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // fecradio
            // 
            this.fecradio.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.fecradio.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fecradio.LocationFloat = new DevExpress.Utils.PointFloat(388F, 77F);
            this.fecradio.Name = "fecradio";
            this.fecradio.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fecradio.SizeF = new System.Drawing.SizeF(120F, 16.75F);
            this.fecradio.StylePriority.UseBorders = false;
            this.fecradio.StylePriority.UseFont = false;
            this.fecradio.StylePriority.UseTextAlignment = false;
            this.fecradio.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(2F, 328.5F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(796F, 18F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "III. TOMA DE LA MUESTRA";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel46
            // 
            this.xrLabel46.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel46.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel46.LocationFloat = new DevExpress.Utils.PointFloat(2F, 348.5F);
            this.xrLabel46.Name = "xrLabel46";
            this.xrLabel46.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel46.SizeF = new System.Drawing.SizeF(140F, 16.75F);
            this.xrLabel46.StylePriority.UseBorders = false;
            this.xrLabel46.StylePriority.UseFont = false;
            this.xrLabel46.StylePriority.UseTextAlignment = false;
            this.xrLabel46.Text = "Aspecto del cuello:";
            this.xrLabel46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aspcuello
            // 
            this.aspcuello.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.aspcuello.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.aspcuello.LocationFloat = new DevExpress.Utils.PointFloat(144F, 348.5F);
            this.aspcuello.Name = "aspcuello";
            this.aspcuello.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aspcuello.SizeF = new System.Drawing.SizeF(650F, 16.75F);
            this.aspcuello.StylePriority.UseBorders = false;
            this.aspcuello.StylePriority.UseFont = false;
            this.aspcuello.StylePriority.UseTextAlignment = false;
            this.aspcuello.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel50
            // 
            this.xrLabel50.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel50.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel50.LocationFloat = new DevExpress.Utils.PointFloat(2F, 367.25F);
            this.xrLabel50.Name = "xrLabel50";
            this.xrLabel50.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel50.SizeF = new System.Drawing.SizeF(180F, 16.75F);
            this.xrLabel50.StylePriority.UseBorders = false;
            this.xrLabel50.StylePriority.UseFont = false;
            this.xrLabel50.StylePriority.UseTextAlignment = false;
            this.xrLabel50.Text = "Apellidos de quien la toma:";
            this.xrLabel50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // apellidos
            // 
            this.apellidos.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.apellidos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.apellidos.LocationFloat = new DevExpress.Utils.PointFloat(184F, 367.25F);
            this.apellidos.Name = "apellidos";
            this.apellidos.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.apellidos.SizeF = new System.Drawing.SizeF(210F, 16.75F);
            this.apellidos.StylePriority.UseBorders = false;
            this.apellidos.StylePriority.UseFont = false;
            this.apellidos.StylePriority.UseTextAlignment = false;
            this.apellidos.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel52
            // 
            this.xrLabel52.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel52.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(396F, 367.25F);
            this.xrLabel52.Name = "xrLabel52";
            this.xrLabel52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel52.SizeF = new System.Drawing.SizeF(70F, 16.75F);
            this.xrLabel52.StylePriority.UseBorders = false;
            this.xrLabel52.StylePriority.UseFont = false;
            this.xrLabel52.StylePriority.UseTextAlignment = false;
            this.xrLabel52.Text = "Nombres:";
            this.xrLabel52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // nombres
            // 
            this.nombres.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.nombres.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nombres.LocationFloat = new DevExpress.Utils.PointFloat(468F, 367.25F);
            this.nombres.Name = "nombres";
            this.nombres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.nombres.SizeF = new System.Drawing.SizeF(320F, 16.75F);
            this.nombres.StylePriority.UseBorders = false;
            this.nombres.StylePriority.UseFont = false;
            this.nombres.StylePriority.UseTextAlignment = false;
            this.nombres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel53
            // 
            this.xrLabel53.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel53.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel53.LocationFloat = new DevExpress.Utils.PointFloat(2F, 386F);
            this.xrLabel53.Name = "xrLabel53";
            this.xrLabel53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel53.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel53.StylePriority.UseBorders = false;
            this.xrLabel53.StylePriority.UseFont = false;
            this.xrLabel53.StylePriority.UseTextAlignment = false;
            this.xrLabel53.Text = "Cargo:";
            this.xrLabel53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // cargo
            // 
            this.cargo.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.cargo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cargo.LocationFloat = new DevExpress.Utils.PointFloat(64F, 386F);
            this.cargo.Name = "cargo";
            this.cargo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cargo.SizeF = new System.Drawing.SizeF(330F, 16.75F);
            this.cargo.StylePriority.UseBorders = false;
            this.cargo.StylePriority.UseFont = false;
            this.cargo.StylePriority.UseTextAlignment = false;
            this.cargo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel48
            // 
            this.xrLabel48.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel48.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel48.LocationFloat = new DevExpress.Utils.PointFloat(396F, 386F);
            this.xrLabel48.Name = "xrLabel48";
            this.xrLabel48.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel48.SizeF = new System.Drawing.SizeF(110F, 16.75F);
            this.xrLabel48.StylePriority.UseBorders = false;
            this.xrLabel48.StylePriority.UseFont = false;
            this.xrLabel48.StylePriority.UseTextAlignment = false;
            this.xrLabel48.Text = "Fecha de toma:";
            this.xrLabel48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // fechatoma
            // 
            this.fechatoma.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.fechatoma.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fechatoma.LocationFloat = new DevExpress.Utils.PointFloat(508F, 386F);
            this.fechatoma.Name = "fechatoma";
            this.fechatoma.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fechatoma.SizeF = new System.Drawing.SizeF(80F, 16.75F);
            this.fechatoma.StylePriority.UseBorders = false;
            this.fechatoma.StylePriority.UseFont = false;
            this.fechatoma.StylePriority.UseTextAlignment = false;
            this.fechatoma.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel51
            // 
            this.xrLabel51.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel51.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel51.LocationFloat = new DevExpress.Utils.PointFloat(590F, 386F);
            this.xrLabel51.Name = "xrLabel51";
            this.xrLabel51.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel51.SizeF = new System.Drawing.SizeF(90F, 16.75F);
            this.xrLabel51.StylePriority.UseBorders = false;
            this.xrLabel51.StylePriority.UseFont = false;
            this.xrLabel51.StylePriority.UseTextAlignment = false;
            this.xrLabel51.Text = "(dd/mm/aaaa)";
            this.xrLabel51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel54
            // 
            this.xrLabel54.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel54.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel54.LocationFloat = new DevExpress.Utils.PointFloat(2F, 410.75F);
            this.xrLabel54.Name = "xrLabel54";
            this.xrLabel54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel54.SizeF = new System.Drawing.SizeF(796F, 18F);
            this.xrLabel54.StylePriority.UseBorders = false;
            this.xrLabel54.StylePriority.UseFont = false;
            this.xrLabel54.StylePriority.UseTextAlignment = false;
            this.xrLabel54.Text = "IV. RESULTADO DE LA CITOLOGÍA";
            this.xrLabel54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel5
            // 
            this.xrPanel5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel55,
            this.calidad1,
            this.xrLabel56,
            this.calidad2,
            this.xrLabel58,
            this.calidad3,
            this.xrLabel59,
            this.calidad4,
            this.xrLabel60});
            this.xrPanel5.LocationFloat = new DevExpress.Utils.PointFloat(2F, 430.75F);
            this.xrPanel5.Name = "xrPanel5";
            this.xrPanel5.SizeF = new System.Drawing.SizeF(796F, 59.25F);
            this.xrPanel5.StylePriority.UseBorders = false;
            // 
            // xrLabel55
            // 
            this.xrLabel55.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel55.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel55.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrLabel55.Name = "xrLabel55";
            this.xrLabel55.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel55.SizeF = new System.Drawing.SizeF(400F, 16.75F);
            this.xrLabel55.StylePriority.UseBorders = false;
            this.xrLabel55.StylePriority.UseFont = false;
            this.xrLabel55.StylePriority.UseTextAlignment = false;
            this.xrLabel55.Text = "CALIDAD DE LA MUESTRA";
            this.xrLabel55.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // calidad1
            // 
            this.calidad1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.calidad1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.calidad1.LocationFloat = new DevExpress.Utils.PointFloat(2F, 20.75F);
            this.calidad1.Name = "calidad1";
            this.calidad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.calidad1.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.calidad1.StylePriority.UseBorders = false;
            this.calidad1.StylePriority.UseFont = false;
            this.calidad1.StylePriority.UseTextAlignment = false;
            this.calidad1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel56
            // 
            this.xrLabel56.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel56.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel56.LocationFloat = new DevExpress.Utils.PointFloat(24F, 20.75F);
            this.xrLabel56.Name = "xrLabel56";
            this.xrLabel56.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel56.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel56.StylePriority.UseBorders = false;
            this.xrLabel56.StylePriority.UseFont = false;
            this.xrLabel56.StylePriority.UseTextAlignment = false;
            this.xrLabel56.Text = "Satisfactoria, con zona de transformación";
            this.xrLabel56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // calidad2
            // 
            this.calidad2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.calidad2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.calidad2.LocationFloat = new DevExpress.Utils.PointFloat(376F, 20.75F);
            this.calidad2.Name = "calidad2";
            this.calidad2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.calidad2.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.calidad2.StylePriority.UseBorders = false;
            this.calidad2.StylePriority.UseFont = false;
            this.calidad2.StylePriority.UseTextAlignment = false;
            this.calidad2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel58
            // 
            this.xrLabel58.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel58.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel58.LocationFloat = new DevExpress.Utils.PointFloat(398F, 20.75F);
            this.xrLabel58.Name = "xrLabel58";
            this.xrLabel58.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel58.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel58.StylePriority.UseBorders = false;
            this.xrLabel58.StylePriority.UseFont = false;
            this.xrLabel58.StylePriority.UseTextAlignment = false;
            this.xrLabel58.Text = "Satisfactoria, sin zona de transformación";
            this.xrLabel58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // calidad3
            // 
            this.calidad3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.calidad3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.calidad3.LocationFloat = new DevExpress.Utils.PointFloat(2F, 39.5F);
            this.calidad3.Name = "calidad3";
            this.calidad3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.calidad3.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.calidad3.StylePriority.UseBorders = false;
            this.calidad3.StylePriority.UseFont = false;
            this.calidad3.StylePriority.UseTextAlignment = false;
            this.calidad3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel59
            // 
            this.xrLabel59.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel59.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel59.LocationFloat = new DevExpress.Utils.PointFloat(24F, 39.5F);
            this.xrLabel59.Name = "xrLabel59";
            this.xrLabel59.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel59.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel59.StylePriority.UseBorders = false;
            this.xrLabel59.StylePriority.UseFont = false;
            this.xrLabel59.StylePriority.UseTextAlignment = false;
            this.xrLabel59.Text = "Insatisfactoria para evaluación";
            this.xrLabel59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // calidad4
            // 
            this.calidad4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.calidad4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.calidad4.LocationFloat = new DevExpress.Utils.PointFloat(376F, 39.5F);
            this.calidad4.Name = "calidad4";
            this.calidad4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.calidad4.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.calidad4.StylePriority.UseBorders = false;
            this.calidad4.StylePriority.UseFont = false;
            this.calidad4.StylePriority.UseTextAlignment = false;
            this.calidad4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel60
            // 
            this.xrLabel60.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel60.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel60.LocationFloat = new DevExpress.Utils.PointFloat(398F, 39.5F);
            this.xrLabel60.Name = "xrLabel60";
            this.xrLabel60.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel60.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel60.StylePriority.UseBorders = false;
            this.xrLabel60.StylePriority.UseFont = false;
            this.xrLabel60.StylePriority.UseTextAlignment = false;
            this.xrLabel60.Text = "Rechazada";
            this.xrLabel60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel6
            // 
            this.xrPanel6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel63,
            this.categorizacion1,
            this.xrLabel64,
            this.categorizacion2,
            this.xrLabel66,
            this.categorizacion3,
            this.xrLabel70,
            this.otroscatgen});
            this.xrPanel6.LocationFloat = new DevExpress.Utils.PointFloat(2F, 496F);
            this.xrPanel6.Name = "xrPanel6";
            this.xrPanel6.SizeF = new System.Drawing.SizeF(796F, 59.25F);
            this.xrPanel6.StylePriority.UseBorders = false;
            // 
            // xrLabel63
            // 
            this.xrLabel63.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel63.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel63.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrLabel63.Name = "xrLabel63";
            this.xrLabel63.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel63.SizeF = new System.Drawing.SizeF(400F, 16.75F);
            this.xrLabel63.StylePriority.UseBorders = false;
            this.xrLabel63.StylePriority.UseFont = false;
            this.xrLabel63.StylePriority.UseTextAlignment = false;
            this.xrLabel63.Text = "CATEGORIZACIÓN GENERAL";
            this.xrLabel63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // categorizacion1
            // 
            this.categorizacion1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.categorizacion1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.categorizacion1.LocationFloat = new DevExpress.Utils.PointFloat(2F, 20.75F);
            this.categorizacion1.Name = "categorizacion1";
            this.categorizacion1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.categorizacion1.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.categorizacion1.StylePriority.UseBorders = false;
            this.categorizacion1.StylePriority.UseFont = false;
            this.categorizacion1.StylePriority.UseTextAlignment = false;
            this.categorizacion1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel64
            // 
            this.xrLabel64.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel64.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel64.LocationFloat = new DevExpress.Utils.PointFloat(24F, 20.75F);
            this.xrLabel64.Name = "xrLabel64";
            this.xrLabel64.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel64.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel64.StylePriority.UseBorders = false;
            this.xrLabel64.StylePriority.UseFont = false;
            this.xrLabel64.StylePriority.UseTextAlignment = false;
            this.xrLabel64.Text = "Negativa para lesión intraepitelial o malignidad";
            this.xrLabel64.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // categorizacion2
            // 
            this.categorizacion2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.categorizacion2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.categorizacion2.LocationFloat = new DevExpress.Utils.PointFloat(376F, 20.75F);
            this.categorizacion2.Name = "categorizacion2";
            this.categorizacion2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.categorizacion2.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.categorizacion2.StylePriority.UseBorders = false;
            this.categorizacion2.StylePriority.UseFont = false;
            this.categorizacion2.StylePriority.UseTextAlignment = false;
            this.categorizacion2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel66
            // 
            this.xrLabel66.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel66.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel66.LocationFloat = new DevExpress.Utils.PointFloat(398F, 20.75F);
            this.xrLabel66.Name = "xrLabel66";
            this.xrLabel66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel66.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel66.StylePriority.UseBorders = false;
            this.xrLabel66.StylePriority.UseFont = false;
            this.xrLabel66.StylePriority.UseTextAlignment = false;
            this.xrLabel66.Text = "Anormalidades en células epiteliales";
            this.xrLabel66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // categorizacion3
            // 
            this.categorizacion3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.categorizacion3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.categorizacion3.LocationFloat = new DevExpress.Utils.PointFloat(2F, 39.5F);
            this.categorizacion3.Name = "categorizacion3";
            this.categorizacion3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.categorizacion3.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.categorizacion3.StylePriority.UseBorders = false;
            this.categorizacion3.StylePriority.UseFont = false;
            this.categorizacion3.StylePriority.UseTextAlignment = false;
            this.categorizacion3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel70
            // 
            this.xrLabel70.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel70.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel70.LocationFloat = new DevExpress.Utils.PointFloat(24F, 39.5F);
            this.xrLabel70.Name = "xrLabel70";
            this.xrLabel70.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel70.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel70.StylePriority.UseBorders = false;
            this.xrLabel70.StylePriority.UseFont = false;
            this.xrLabel70.StylePriority.UseTextAlignment = false;
            this.xrLabel70.Text = "Otras:";
            this.xrLabel70.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // otroscatgen
            // 
            this.otroscatgen.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.otroscatgen.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.otroscatgen.LocationFloat = new DevExpress.Utils.PointFloat(86F, 39.5F);
            this.otroscatgen.Name = "otroscatgen";
            this.otroscatgen.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.otroscatgen.SizeF = new System.Drawing.SizeF(300F, 16.75F);
            this.otroscatgen.StylePriority.UseBorders = false;
            this.otroscatgen.StylePriority.UseFont = false;
            this.otroscatgen.StylePriority.UseTextAlignment = false;
            this.otroscatgen.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.otroscatgen.Visible = false;
            // 
            // xrPanel7
            // 
            this.xrPanel7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel7.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel62,
            this.trichomona,
            this.xrLabel65,
            this.hongos,
            this.xrLabel71,
            this.flora,
            this.xrLabel73,
            this.consistentes,
            this.xrLabel77,
            this.efectoscito,
            this.xrLabel80,
            this.otros,
            this.xrLabel67,
            this.otrosmicro});
            this.xrPanel7.LocationFloat = new DevExpress.Utils.PointFloat(2F, 561.25F);
            this.xrPanel7.Name = "xrPanel7";
            this.xrPanel7.SizeF = new System.Drawing.SizeF(796F, 78F);
            this.xrPanel7.StylePriority.UseBorders = false;
            // 
            // xrLabel62
            // 
            this.xrLabel62.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel62.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel62.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrLabel62.Name = "xrLabel62";
            this.xrLabel62.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel62.SizeF = new System.Drawing.SizeF(400F, 16.75F);
            this.xrLabel62.StylePriority.UseBorders = false;
            this.xrLabel62.StylePriority.UseFont = false;
            this.xrLabel62.StylePriority.UseTextAlignment = false;
            this.xrLabel62.Text = "MICROORGANISMOS";
            this.xrLabel62.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // trichomona
            // 
            this.trichomona.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.trichomona.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.trichomona.LocationFloat = new DevExpress.Utils.PointFloat(2F, 20.75F);
            this.trichomona.Name = "trichomona";
            this.trichomona.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.trichomona.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.trichomona.StylePriority.UseBorders = false;
            this.trichomona.StylePriority.UseFont = false;
            this.trichomona.StylePriority.UseTextAlignment = false;
            this.trichomona.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel65
            // 
            this.xrLabel65.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel65.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel65.LocationFloat = new DevExpress.Utils.PointFloat(24F, 20.75F);
            this.xrLabel65.Name = "xrLabel65";
            this.xrLabel65.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel65.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel65.StylePriority.UseBorders = false;
            this.xrLabel65.StylePriority.UseFont = false;
            this.xrLabel65.StylePriority.UseTextAlignment = false;
            this.xrLabel65.Text = "Trichomonas vaginalis";
            this.xrLabel65.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // hongos
            // 
            this.hongos.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.hongos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.hongos.LocationFloat = new DevExpress.Utils.PointFloat(376F, 20.75F);
            this.hongos.Name = "hongos";
            this.hongos.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.hongos.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.hongos.StylePriority.UseBorders = false;
            this.hongos.StylePriority.UseFont = false;
            this.hongos.StylePriority.UseTextAlignment = false;
            this.hongos.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel71
            // 
            this.xrLabel71.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel71.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel71.LocationFloat = new DevExpress.Utils.PointFloat(398F, 20.75F);
            this.xrLabel71.Name = "xrLabel71";
            this.xrLabel71.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel71.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel71.StylePriority.UseBorders = false;
            this.xrLabel71.StylePriority.UseFont = false;
            this.xrLabel71.StylePriority.UseTextAlignment = false;
            this.xrLabel71.Text = "Hongos compatibles con Candida spp.";
            this.xrLabel71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // flora
            // 
            this.flora.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.flora.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.flora.LocationFloat = new DevExpress.Utils.PointFloat(2F, 39.5F);
            this.flora.Name = "flora";
            this.flora.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.flora.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.flora.StylePriority.UseBorders = false;
            this.flora.StylePriority.UseFont = false;
            this.flora.StylePriority.UseTextAlignment = false;
            this.flora.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel73
            // 
            this.xrLabel73.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel73.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel73.LocationFloat = new DevExpress.Utils.PointFloat(24F, 39.5F);
            this.xrLabel73.Name = "xrLabel73";
            this.xrLabel73.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel73.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel73.StylePriority.UseBorders = false;
            this.xrLabel73.StylePriority.UseFont = false;
            this.xrLabel73.StylePriority.UseTextAlignment = false;
            this.xrLabel73.Text = "Cambio en la flora sugestivo de vaginosis bacteriana";
            this.xrLabel73.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // consistentes
            // 
            this.consistentes.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.consistentes.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.consistentes.LocationFloat = new DevExpress.Utils.PointFloat(376F, 39.5F);
            this.consistentes.Name = "consistentes";
            this.consistentes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.consistentes.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.consistentes.StylePriority.UseBorders = false;
            this.consistentes.StylePriority.UseFont = false;
            this.consistentes.StylePriority.UseTextAlignment = false;
            this.consistentes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel77
            // 
            this.xrLabel77.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel77.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel77.LocationFloat = new DevExpress.Utils.PointFloat(398F, 39.5F);
            this.xrLabel77.Name = "xrLabel77";
            this.xrLabel77.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel77.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel77.StylePriority.UseBorders = false;
            this.xrLabel77.StylePriority.UseFont = false;
            this.xrLabel77.StylePriority.UseTextAlignment = false;
            this.xrLabel77.Text = "Bacterias compatibles con Actinomyces spp.";
            this.xrLabel77.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // efectoscito
            // 
            this.efectoscito.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.efectoscito.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efectoscito.LocationFloat = new DevExpress.Utils.PointFloat(2F, 58.25F);
            this.efectoscito.Name = "efectoscito";
            this.efectoscito.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.efectoscito.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.efectoscito.StylePriority.UseBorders = false;
            this.efectoscito.StylePriority.UseFont = false;
            this.efectoscito.StylePriority.UseTextAlignment = false;
            this.efectoscito.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel80
            // 
            this.xrLabel80.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel80.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel80.LocationFloat = new DevExpress.Utils.PointFloat(24F, 58.25F);
            this.xrLabel80.Name = "xrLabel80";
            this.xrLabel80.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel80.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel80.StylePriority.UseBorders = false;
            this.xrLabel80.StylePriority.UseFont = false;
            this.xrLabel80.StylePriority.UseTextAlignment = false;
            this.xrLabel80.Text = "Cambios celulares compatibles con Herpes simplex";
            this.xrLabel80.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // otros
            // 
            this.otros.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.otros.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.otros.LocationFloat = new DevExpress.Utils.PointFloat(376F, 58.25F);
            this.otros.Name = "otros";
            this.otros.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.otros.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.otros.StylePriority.UseBorders = false;
            this.otros.StylePriority.UseFont = false;
            this.otros.StylePriority.UseTextAlignment = false;
            this.otros.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel67
            // 
            this.xrLabel67.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel67.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel67.LocationFloat = new DevExpress.Utils.PointFloat(398F, 58.25F);
            this.xrLabel67.Name = "xrLabel67";
            this.xrLabel67.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel67.SizeF = new System.Drawing.SizeF(60F, 16.75F);
            this.xrLabel67.StylePriority.UseBorders = false;
            this.xrLabel67.StylePriority.UseFont = false;
            this.xrLabel67.StylePriority.UseTextAlignment = false;
            this.xrLabel67.Text = "Otros:";
            this.xrLabel67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // otrosmicro
            // 
            this.otrosmicro.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.otrosmicro.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.otrosmicro.LocationFloat = new DevExpress.Utils.PointFloat(460F, 58.25F);
            this.otrosmicro.Name = "otrosmicro";
            this.otrosmicro.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.otrosmicro.SizeF = new System.Drawing.SizeF(280F, 16.75F);
            this.otrosmicro.StylePriority.UseBorders = false;
            this.otrosmicro.StylePriority.UseFont = false;
            this.otrosmicro.StylePriority.UseTextAlignment = false;
            this.otrosmicro.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.otrosmicro.Visible = false;
            // 
            // xrPanel8
            // 
            this.xrPanel8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel8.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel79,
            this.cambiosinflamacion,
            this.xrLabel68,
            this.otroscambinflama,
            this.cambiosradiacion,
            this.xrLabel91,
            this.cambiosdiu,
            this.xrLabel87,
            this.celulasgland,
            this.xrLabel85,
            this.atrofia,
            this.xrLabel84,
            this.celulasendo,
            this.xrLabel83});
            this.xrPanel8.LocationFloat = new DevExpress.Utils.PointFloat(2F, 645.25F);
            this.xrPanel8.Name = "xrPanel8";
            this.xrPanel8.SizeF = new System.Drawing.SizeF(796F, 96.75F);
            this.xrPanel8.StylePriority.UseBorders = false;
            // 
            // xrLabel79
            // 
            this.xrLabel79.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel79.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel79.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrLabel79.Name = "xrLabel79";
            this.xrLabel79.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel79.SizeF = new System.Drawing.SizeF(400F, 16.75F);
            this.xrLabel79.StylePriority.UseBorders = false;
            this.xrLabel79.StylePriority.UseFont = false;
            this.xrLabel79.StylePriority.UseTextAlignment = false;
            this.xrLabel79.Text = "OTROS HALLAZGOS NO NEOPLÁSICOS";
            this.xrLabel79.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // cambiosinflamacion
            // 
            this.cambiosinflamacion.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.cambiosinflamacion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cambiosinflamacion.LocationFloat = new DevExpress.Utils.PointFloat(2F, 20.75F);
            this.cambiosinflamacion.Name = "cambiosinflamacion";
            this.cambiosinflamacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cambiosinflamacion.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.cambiosinflamacion.StylePriority.UseBorders = false;
            this.cambiosinflamacion.StylePriority.UseFont = false;
            this.cambiosinflamacion.StylePriority.UseTextAlignment = false;
            this.cambiosinflamacion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel68
            // 
            this.xrLabel68.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel68.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel68.LocationFloat = new DevExpress.Utils.PointFloat(24F, 20.75F);
            this.xrLabel68.Name = "xrLabel68";
            this.xrLabel68.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel68.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel68.StylePriority.UseBorders = false;
            this.xrLabel68.StylePriority.UseFont = false;
            this.xrLabel68.StylePriority.UseTextAlignment = false;
            this.xrLabel68.Text = "Cambios reactivos asociados a inflamación";
            this.xrLabel68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // otroscambinflama
            // 
            this.otroscambinflama.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.otroscambinflama.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.otroscambinflama.LocationFloat = new DevExpress.Utils.PointFloat(376F, 20.75F);
            this.otroscambinflama.Name = "otroscambinflama";
            this.otroscambinflama.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.otroscambinflama.SizeF = new System.Drawing.SizeF(370F, 16.75F);
            this.otroscambinflama.StylePriority.UseBorders = false;
            this.otroscambinflama.StylePriority.UseFont = false;
            this.otroscambinflama.StylePriority.UseTextAlignment = false;
            this.otroscambinflama.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.otroscambinflama.Visible = false;
            // 
            // cambiosradiacion
            // 
            this.cambiosradiacion.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.cambiosradiacion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cambiosradiacion.LocationFloat = new DevExpress.Utils.PointFloat(2F, 39.5F);
            this.cambiosradiacion.Name = "cambiosradiacion";
            this.cambiosradiacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cambiosradiacion.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.cambiosradiacion.StylePriority.UseBorders = false;
            this.cambiosradiacion.StylePriority.UseFont = false;
            this.cambiosradiacion.StylePriority.UseTextAlignment = false;
            this.cambiosradiacion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel91
            // 
            this.xrLabel91.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel91.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel91.LocationFloat = new DevExpress.Utils.PointFloat(24F, 39.5F);
            this.xrLabel91.Name = "xrLabel91";
            this.xrLabel91.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel91.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel91.StylePriority.UseBorders = false;
            this.xrLabel91.StylePriority.UseFont = false;
            this.xrLabel91.StylePriority.UseTextAlignment = false;
            this.xrLabel91.Text = "Cambios reactivos asociados a radiación";
            this.xrLabel91.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // cambiosdiu
            // 
            this.cambiosdiu.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.cambiosdiu.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cambiosdiu.LocationFloat = new DevExpress.Utils.PointFloat(376F, 39.5F);
            this.cambiosdiu.Name = "cambiosdiu";
            this.cambiosdiu.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cambiosdiu.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.cambiosdiu.StylePriority.UseBorders = false;
            this.cambiosdiu.StylePriority.UseFont = false;
            this.cambiosdiu.StylePriority.UseTextAlignment = false;
            this.cambiosdiu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel87
            // 
            this.xrLabel87.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel87.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel87.LocationFloat = new DevExpress.Utils.PointFloat(398F, 39.5F);
            this.xrLabel87.Name = "xrLabel87";
            this.xrLabel87.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel87.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel87.StylePriority.UseBorders = false;
            this.xrLabel87.StylePriority.UseFont = false;
            this.xrLabel87.StylePriority.UseTextAlignment = false;
            this.xrLabel87.Text = "Cambios reactivos asociados a dispositivo intrauterino";
            this.xrLabel87.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // celulasgland
            // 
            this.celulasgland.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.celulasgland.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.celulasgland.LocationFloat = new DevExpress.Utils.PointFloat(2F, 58.25F);
            this.celulasgland.Name = "celulasgland";
            this.celulasgland.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.celulasgland.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.celulasgland.StylePriority.UseBorders = false;
            this.celulasgland.StylePriority.UseFont = false;
            this.celulasgland.StylePriority.UseTextAlignment = false;
            this.celulasgland.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel85
            // 
            this.xrLabel85.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel85.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel85.LocationFloat = new DevExpress.Utils.PointFloat(24F, 58.25F);
            this.xrLabel85.Name = "xrLabel85";
            this.xrLabel85.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel85.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel85.StylePriority.UseBorders = false;
            this.xrLabel85.StylePriority.UseFont = false;
            this.xrLabel85.StylePriority.UseTextAlignment = false;
            this.xrLabel85.Text = "Células glandulares post-histerectomía";
            this.xrLabel85.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // atrofia
            // 
            this.atrofia.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.atrofia.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.atrofia.LocationFloat = new DevExpress.Utils.PointFloat(376F, 58.25F);
            this.atrofia.Name = "atrofia";
            this.atrofia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.atrofia.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.atrofia.StylePriority.UseBorders = false;
            this.atrofia.StylePriority.UseFont = false;
            this.atrofia.StylePriority.UseTextAlignment = false;
            this.atrofia.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel84
            // 
            this.xrLabel84.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel84.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel84.LocationFloat = new DevExpress.Utils.PointFloat(398F, 58.25F);
            this.xrLabel84.Name = "xrLabel84";
            this.xrLabel84.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel84.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel84.StylePriority.UseBorders = false;
            this.xrLabel84.StylePriority.UseFont = false;
            this.xrLabel84.StylePriority.UseTextAlignment = false;
            this.xrLabel84.Text = "Atrofia";
            this.xrLabel84.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // celulasendo
            // 
            this.celulasendo.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.celulasendo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.celulasendo.LocationFloat = new DevExpress.Utils.PointFloat(2F, 77F);
            this.celulasendo.Name = "celulasendo";
            this.celulasendo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.celulasendo.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.celulasendo.StylePriority.UseBorders = false;
            this.celulasendo.StylePriority.UseFont = false;
            this.celulasendo.StylePriority.UseTextAlignment = false;
            this.celulasendo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel83
            // 
            this.xrLabel83.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel83.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel83.LocationFloat = new DevExpress.Utils.PointFloat(24F, 77F);
            this.xrLabel83.Name = "xrLabel83";
            this.xrLabel83.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel83.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel83.StylePriority.UseBorders = false;
            this.xrLabel83.StylePriority.UseFont = false;
            this.xrLabel83.StylePriority.UseTextAlignment = false;
            this.xrLabel83.Text = "Células endometriales en mujer de 45 años o más";
            this.xrLabel83.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel4
            // 
            this.xrPanel4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel93,
            this.escamosas1,
            this.xrLabel94,
            this.escamosas2,
            this.xrLabel95,
            this.escamosas3,
            this.xrLabel97,
            this.escamosas4,
            this.xrLabel101,
            this.escamosas5,
            this.xrLabel69,
            this.escamosas6,
            this.xrLabel72});
            this.xrPanel4.LocationFloat = new DevExpress.Utils.PointFloat(2F, 748F);
            this.xrPanel4.Name = "xrPanel4";
            this.xrPanel4.SizeF = new System.Drawing.SizeF(796F, 78F);
            this.xrPanel4.StylePriority.UseBorders = false;
            // 
            // xrLabel93
            // 
            this.xrLabel93.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel93.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel93.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrLabel93.Name = "xrLabel93";
            this.xrLabel93.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel93.SizeF = new System.Drawing.SizeF(600F, 16.75F);
            this.xrLabel93.StylePriority.UseBorders = false;
            this.xrLabel93.StylePriority.UseFont = false;
            this.xrLabel93.StylePriority.UseTextAlignment = false;
            this.xrLabel93.Text = "ANORMALIDADES EN CÉLULAS EPITELIALES ESCAMOSAS";
            this.xrLabel93.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // escamosas1
            // 
            this.escamosas1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.escamosas1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.escamosas1.LocationFloat = new DevExpress.Utils.PointFloat(2F, 20.75F);
            this.escamosas1.Name = "escamosas1";
            this.escamosas1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.escamosas1.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.escamosas1.StylePriority.UseBorders = false;
            this.escamosas1.StylePriority.UseFont = false;
            this.escamosas1.StylePriority.UseTextAlignment = false;
            this.escamosas1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel94
            // 
            this.xrLabel94.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel94.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel94.LocationFloat = new DevExpress.Utils.PointFloat(24F, 20.75F);
            this.xrLabel94.Name = "xrLabel94";
            this.xrLabel94.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel94.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel94.StylePriority.UseBorders = false;
            this.xrLabel94.StylePriority.UseFont = false;
            this.xrLabel94.StylePriority.UseTextAlignment = false;
            this.xrLabel94.Text = "ASC-US: atípicas de significado indeterminado";
            this.xrLabel94.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // escamosas2
            // 
            this.escamosas2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.escamosas2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.escamosas2.LocationFloat = new DevExpress.Utils.PointFloat(376F, 20.75F);
            this.escamosas2.Name = "escamosas2";
            this.escamosas2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.escamosas2.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.escamosas2.StylePriority.UseBorders = false;
            this.escamosas2.StylePriority.UseFont = false;
            this.escamosas2.StylePriority.UseTextAlignment = false;
            this.escamosas2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel95
            // 
            this.xrLabel95.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel95.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel95.LocationFloat = new DevExpress.Utils.PointFloat(398F, 20.75F);
            this.xrLabel95.Name = "xrLabel95";
            this.xrLabel95.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel95.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel95.StylePriority.UseBorders = false;
            this.xrLabel95.StylePriority.UseFont = false;
            this.xrLabel95.StylePriority.UseTextAlignment = false;
            this.xrLabel95.Text = "ASC-H: atípicas, no se descarta lesión de alto grado";
            this.xrLabel95.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // escamosas3
            // 
            this.escamosas3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.escamosas3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.escamosas3.LocationFloat = new DevExpress.Utils.PointFloat(2F, 39.5F);
            this.escamosas3.Name = "escamosas3";
            this.escamosas3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.escamosas3.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.escamosas3.StylePriority.UseBorders = false;
            this.escamosas3.StylePriority.UseFont = false;
            this.escamosas3.StylePriority.UseTextAlignment = false;
            this.escamosas3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel97
            // 
            this.xrLabel97.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel97.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel97.LocationFloat = new DevExpress.Utils.PointFloat(24F, 39.5F);
            this.xrLabel97.Name = "xrLabel97";
            this.xrLabel97.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel97.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel97.StylePriority.UseBorders = false;
            this.xrLabel97.StylePriority.UseFont = false;
            this.xrLabel97.StylePriority.UseTextAlignment = false;
            this.xrLabel97.Text = "Lesión intraepitelial de bajo grado (VPH)";
            this.xrLabel97.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // escamosas4
            // 
            this.escamosas4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.escamosas4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.escamosas4.LocationFloat = new DevExpress.Utils.PointFloat(376F, 39.5F);
            this.escamosas4.Name = "escamosas4";
            this.escamosas4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.escamosas4.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.escamosas4.StylePriority.UseBorders = false;
            this.escamosas4.StylePriority.UseFont = false;
            this.escamosas4.StylePriority.UseTextAlignment = false;
            this.escamosas4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel101
            // 
            this.xrLabel101.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel101.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel101.LocationFloat = new DevExpress.Utils.PointFloat(398F, 39.5F);
            this.xrLabel101.Name = "xrLabel101";
            this.xrLabel101.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel101.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel101.StylePriority.UseBorders = false;
            this.xrLabel101.StylePriority.UseFont = false;
            this.xrLabel101.StylePriority.UseTextAlignment = false;
            this.xrLabel101.Text = "Lesión intraepitelial de bajo grado (NIC 1)";
            this.xrLabel101.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // escamosas5
            // 
            this.escamosas5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.escamosas5.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.escamosas5.LocationFloat = new DevExpress.Utils.PointFloat(2F, 58.25F);
            this.escamosas5.Name = "escamosas5";
            this.escamosas5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.escamosas5.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.escamosas5.StylePriority.UseBorders = false;
            this.escamosas5.StylePriority.UseFont = false;
            this.escamosas5.StylePriority.UseTextAlignment = false;
            this.escamosas5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel69
            // 
            this.xrLabel69.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel69.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel69.LocationFloat = new DevExpress.Utils.PointFloat(24F, 58.25F);
            this.xrLabel69.Name = "xrLabel69";
            this.xrLabel69.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel69.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel69.StylePriority.UseBorders = false;
            this.xrLabel69.StylePriority.UseFont = false;
            this.xrLabel69.StylePriority.UseTextAlignment = false;
            this.xrLabel69.Text = "Lesión intraepitelial de alto grado (NIC 2, NIC 3, CIS)";
            this.xrLabel69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // escamosas6
            // 
            this.escamosas6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.escamosas6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.escamosas6.LocationFloat = new DevExpress.Utils.PointFloat(376F, 58.25F);
            this.escamosas6.Name = "escamosas6";
            this.escamosas6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.escamosas6.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.escamosas6.StylePriority.UseBorders = false;
            this.escamosas6.StylePriority.UseFont = false;
            this.escamosas6.StylePriority.UseTextAlignment = false;
            this.escamosas6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel72
            // 
            this.xrLabel72.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel72.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel72.LocationFloat = new DevExpress.Utils.PointFloat(398F, 58.25F);
            this.xrLabel72.Name = "xrLabel72";
            this.xrLabel72.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel72.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel72.StylePriority.UseBorders = false;
            this.xrLabel72.StylePriority.UseFont = false;
            this.xrLabel72.StylePriority.UseTextAlignment = false;
            this.xrLabel72.Text = "Carcinoma escamocelular";
            this.xrLabel72.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel9
            // 
            this.xrPanel9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel9.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel76,
            this.glandulares1,
            this.xrLabel78,
            this.glandulares2,
            this.xrLabel86,
            this.glandulares3,
            this.xrLabel88,
            this.glandulares4,
            this.xrLabel89,
            this.glandulares5,
            this.xrLabel102,
            this.glandulares6,
            this.xrLabel106,
            this.glandulares7,
            this.xrLabel107,
            this.glandulares8,
            this.xrLabel108});
            this.xrPanel9.LocationFloat = new DevExpress.Utils.PointFloat(2F, 832F);
            this.xrPanel9.Name = "xrPanel9";
            this.xrPanel9.SizeF = new System.Drawing.SizeF(796F, 96.75F);
            this.xrPanel9.StylePriority.UseBorders = false;
            // 
            // xrLabel76
            // 
            this.xrLabel76.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel76.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel76.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrLabel76.Name = "xrLabel76";
            this.xrLabel76.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel76.SizeF = new System.Drawing.SizeF(600F, 16.75F);
            this.xrLabel76.StylePriority.UseBorders = false;
            this.xrLabel76.StylePriority.UseFont = false;
            this.xrLabel76.StylePriority.UseTextAlignment = false;
            this.xrLabel76.Text = "ANORMALIDADES EN CÉLULAS EPITELIALES GLANDULARES";
            this.xrLabel76.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // glandulares1
            // 
            this.glandulares1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.glandulares1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.glandulares1.LocationFloat = new DevExpress.Utils.PointFloat(2F, 20.75F);
            this.glandulares1.Name = "glandulares1";
            this.glandulares1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.glandulares1.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.glandulares1.StylePriority.UseBorders = false;
            this.glandulares1.StylePriority.UseFont = false;
            this.glandulares1.StylePriority.UseTextAlignment = false;
            this.glandulares1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel78
            // 
            this.xrLabel78.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel78.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel78.LocationFloat = new DevExpress.Utils.PointFloat(24F, 20.75F);
            this.xrLabel78.Name = "xrLabel78";
            this.xrLabel78.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel78.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel78.StylePriority.UseBorders = false;
            this.xrLabel78.StylePriority.UseFont = false;
            this.xrLabel78.StylePriority.UseTextAlignment = false;
            this.xrLabel78.Text = "Células endocervicales atípicas";
            this.xrLabel78.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // glandulares2
            // 
            this.glandulares2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.glandulares2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.glandulares2.LocationFloat = new DevExpress.Utils.PointFloat(376F, 20.75F);
            this.glandulares2.Name = "glandulares2";
            this.glandulares2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.glandulares2.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.glandulares2.StylePriority.UseBorders = false;
            this.glandulares2.StylePriority.UseFont = false;
            this.glandulares2.StylePriority.UseTextAlignment = false;
            this.glandulares2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel86
            // 
            this.xrLabel86.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel86.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel86.LocationFloat = new DevExpress.Utils.PointFloat(398F, 20.75F);
            this.xrLabel86.Name = "xrLabel86";
            this.xrLabel86.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel86.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel86.StylePriority.UseBorders = false;
            this.xrLabel86.StylePriority.UseFont = false;
            this.xrLabel86.StylePriority.UseTextAlignment = false;
            this.xrLabel86.Text = "Células endometriales atípicas";
            this.xrLabel86.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // glandulares3
            // 
            this.glandulares3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.glandulares3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.glandulares3.LocationFloat = new DevExpress.Utils.PointFloat(2F, 39.5F);
            this.glandulares3.Name = "glandulares3";
            this.glandulares3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.glandulares3.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.glandulares3.StylePriority.UseBorders = false;
            this.glandulares3.StylePriority.UseFont = false;
            this.glandulares3.StylePriority.UseTextAlignment = false;
            this.glandulares3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel88
            // 
            this.xrLabel88.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel88.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel88.LocationFloat = new DevExpress.Utils.PointFloat(24F, 39.5F);
            this.xrLabel88.Name = "xrLabel88";
            this.xrLabel88.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel88.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel88.StylePriority.UseBorders = false;
            this.xrLabel88.StylePriority.UseFont = false;
            this.xrLabel88.StylePriority.UseTextAlignment = false;
            this.xrLabel88.Text = "Células glandulares atípicas";
            this.xrLabel88.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // glandulares4
            // 
            this.glandulares4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.glandulares4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.glandulares4.LocationFloat = new DevExpress.Utils.PointFloat(376F, 39.5F);
            this.glandulares4.Name = "glandulares4";
            this.glandulares4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.glandulares4.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.glandulares4.StylePriority.UseBorders = false;
            this.glandulares4.StylePriority.UseFont = false;
            this.glandulares4.StylePriority.UseTextAlignment = false;
            this.glandulares4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel89
            // 
            this.xrLabel89.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel89.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel89.LocationFloat = new DevExpress.Utils.PointFloat(398F, 39.5F);
            this.xrLabel89.Name = "xrLabel89";
            this.xrLabel89.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel89.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel89.StylePriority.UseBorders = false;
            this.xrLabel89.StylePriority.UseFont = false;
            this.xrLabel89.StylePriority.UseTextAlignment = false;
            this.xrLabel89.Text = "Células endocervicales atípicas, sugestivas de neoplasia";
            this.xrLabel89.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // glandulares5
            // 
            this.glandulares5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.glandulares5.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.glandulares5.LocationFloat = new DevExpress.Utils.PointFloat(2F, 58.25F);
            this.glandulares5.Name = "glandulares5";
            this.glandulares5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.glandulares5.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.glandulares5.StylePriority.UseBorders = false;
            this.glandulares5.StylePriority.UseFont = false;
            this.glandulares5.StylePriority.UseTextAlignment = false;
            this.glandulares5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel102
            // 
            this.xrLabel102.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel102.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel102.LocationFloat = new DevExpress.Utils.PointFloat(24F, 58.25F);
            this.xrLabel102.Name = "xrLabel102";
            this.xrLabel102.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel102.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel102.StylePriority.UseBorders = false;
            this.xrLabel102.StylePriority.UseFont = false;
            this.xrLabel102.StylePriority.UseTextAlignment = false;
            this.xrLabel102.Text = "Células glandulares atípicas, sugestivas de neoplasia";
            this.xrLabel102.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // glandulares6
            // 
            this.glandulares6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.glandulares6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.glandulares6.LocationFloat = new DevExpress.Utils.PointFloat(376F, 58.25F);
            this.glandulares6.Name = "glandulares6";
            this.glandulares6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.glandulares6.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.glandulares6.StylePriority.UseBorders = false;
            this.glandulares6.StylePriority.UseFont = false;
            this.glandulares6.StylePriority.UseTextAlignment = false;
            this.glandulares6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel106
            // 
            this.xrLabel106.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel106.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel106.LocationFloat = new DevExpress.Utils.PointFloat(398F, 58.25F);
            this.xrLabel106.Name = "xrLabel106";
            this.xrLabel106.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel106.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel106.StylePriority.UseBorders = false;
            this.xrLabel106.StylePriority.UseFont = false;
            this.xrLabel106.StylePriority.UseTextAlignment = false;
            this.xrLabel106.Text = "Adenocarcinoma endocervical in situ";
            this.xrLabel106.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // glandulares7
            // 
            this.glandulares7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.glandulares7.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.glandulares7.LocationFloat = new DevExpress.Utils.PointFloat(2F, 77F);
            this.glandulares7.Name = "glandulares7";
            this.glandulares7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.glandulares7.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.glandulares7.StylePriority.UseBorders = false;
            this.glandulares7.StylePriority.UseFont = false;
            this.glandulares7.StylePriority.UseTextAlignment = false;
            this.glandulares7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel107
            // 
            this.xrLabel107.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel107.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel107.LocationFloat = new DevExpress.Utils.PointFloat(24F, 77F);
            this.xrLabel107.Name = "xrLabel107";
            this.xrLabel107.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel107.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel107.StylePriority.UseBorders = false;
            this.xrLabel107.StylePriority.UseFont = false;
            this.xrLabel107.StylePriority.UseTextAlignment = false;
            this.xrLabel107.Text = "Adenocarcinoma";
            this.xrLabel107.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // glandulares8
            // 
            this.glandulares8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.glandulares8.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.glandulares8.LocationFloat = new DevExpress.Utils.PointFloat(376F, 77F);
            this.glandulares8.Name = "glandulares8";
            this.glandulares8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.glandulares8.SizeF = new System.Drawing.SizeF(20F, 16.75F);
            this.glandulares8.StylePriority.UseBorders = false;
            this.glandulares8.StylePriority.UseFont = false;
            this.glandulares8.StylePriority.UseTextAlignment = false;
            this.glandulares8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel108
            // 
            this.xrLabel108.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel108.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel108.LocationFloat = new DevExpress.Utils.PointFloat(398F, 77F);
            this.xrLabel108.Name = "xrLabel108";
            this.xrLabel108.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel108.SizeF = new System.Drawing.SizeF(350F, 16.75F);
            this.xrLabel108.StylePriority.UseBorders = false;
            this.xrLabel108.StylePriority.UseFont = false;
            this.xrLabel108.StylePriority.UseTextAlignment = false;
            this.xrLabel108.Text = "Otras neoplasias malignas";
            this.xrLabel108.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // observaciones
            // 
            this.observaciones.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.observaciones.CanGrow = true;
            this.observaciones.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.observaciones.LocationFloat = new DevExpress.Utils.PointFloat(2F, 936.75F);
            this.observaciones.Multiline = true;
            this.observaciones.Name = "observaciones";
            this.observaciones.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.observaciones.SizeF = new System.Drawing.SizeF(796F, 33.5F);
            this.observaciones.StylePriority.UseBorders = false;
            this.observaciones.StylePriority.UseFont = false;
            this.observaciones.StylePriority.UseTextAlignment = false;
            this.observaciones.Text = "OBSERVACIONES:";
            this.observaciones.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel111,
            this.fecsalida,
            this.xrLabel61,
            this.xrLabel57,
            this.xrLabel43,
            this.ImFirmaCitologo,
            this.ImFirmaPatologo,
            this.EspecialistaCit,
            this.EspecialistaPat,
            this.cedulaCit,
            this.RegistroCit,
            this.cedulaPat,
            this.RegistroPat,
            this.especialidadCit,
            this.especialidadPat,
            this.xrLabel44,
            this.xrLabel45});
            this.ReportFooter.HeightF = 204.5F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabel111
            // 
            this.xrLabel111.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel111.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel111.LocationFloat = new DevExpress.Utils.PointFloat(2F, 0F);
            this.xrLabel111.Name = "xrLabel111";
            this.xrLabel111.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel111.SizeF = new System.Drawing.SizeF(230F, 16.75F);
            this.xrLabel111.StylePriority.UseBorders = false;
            this.xrLabel111.StylePriority.UseFont = false;
            this.xrLabel111.StylePriority.UseTextAlignment = false;
            this.xrLabel111.Text = "FECHA DE SALIDA DEL RESULTADO:";
            this.xrLabel111.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // fecsalida
            // 
            this.fecsalida.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.fecsalida.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fecsalida.LocationFloat = new DevExpress.Utils.PointFloat(234F, 0F);
            this.fecsalida.Name = "fecsalida";
            this.fecsalida.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fecsalida.SizeF = new System.Drawing.SizeF(150F, 16.75F);
            this.fecsalida.StylePriority.UseBorders = false;
            this.fecsalida.StylePriority.UseFont = false;
            this.fecsalida.StylePriority.UseTextAlignment = false;
            this.fecsalida.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel61
            // 
            this.xrLabel61.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel61.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel61.LocationFloat = new DevExpress.Utils.PointFloat(2F, 26.75F);
            this.xrLabel61.Name = "xrLabel61";
            this.xrLabel61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel61.SizeF = new System.Drawing.SizeF(796F, 18F);
            this.xrLabel61.StylePriority.UseBorders = false;
            this.xrLabel61.StylePriority.UseFont = false;
            this.xrLabel61.StylePriority.UseTextAlignment = false;
            this.xrLabel61.Text = "V. LECTURA Y REVISIÓN DEL RESULTADO";
            this.xrLabel61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel57
            // 
            this.xrLabel57.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel57.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel57.LocationFloat = new DevExpress.Utils.PointFloat(2F, 46.75F);
            this.xrLabel57.Name = "xrLabel57";
            this.xrLabel57.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel57.SizeF = new System.Drawing.SizeF(380F, 16.75F);
            this.xrLabel57.StylePriority.UseBorders = false;
            this.xrLabel57.StylePriority.UseFont = false;
            this.xrLabel57.StylePriority.UseTextAlignment = false;
            this.xrLabel57.Text = "LECTURA";
            this.xrLabel57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel43
            // 
            this.xrLabel43.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel43.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel43.LocationFloat = new DevExpress.Utils.PointFloat(384F, 46.75F);
            this.xrLabel43.Name = "xrLabel43";
            this.xrLabel43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel43.SizeF = new System.Drawing.SizeF(380F, 16.75F);
            this.xrLabel43.StylePriority.UseBorders = false;
            this.xrLabel43.StylePriority.UseFont = false;
            this.xrLabel43.StylePriority.UseTextAlignment = false;
            this.xrLabel43.Text = "REVISIÓN";
            this.xrLabel43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ImFirmaCitologo
            // 
            this.ImFirmaCitologo.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirmaCitologo.LocationFloat = new DevExpress.Utils.PointFloat(12F, 65.5F);
            this.ImFirmaCitologo.Name = "ImFirmaCitologo";
            this.ImFirmaCitologo.SizeF = new System.Drawing.SizeF(260F, 60F);
            this.ImFirmaCitologo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.ImFirmaCitologo.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirmaCitologo_BeforePrint);
            // 
            // ImFirmaPatologo
            // 
            this.ImFirmaPatologo.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            this.ImFirmaPatologo.LocationFloat = new DevExpress.Utils.PointFloat(412F, 65.5F);
            this.ImFirmaPatologo.Name = "ImFirmaPatologo";
            this.ImFirmaPatologo.SizeF = new System.Drawing.SizeF(260F, 60F);
            this.ImFirmaPatologo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.ImFirmaPatologo.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirmaPatologo_BeforePrint);
            // 
            // EspecialistaCit
            // 
            this.EspecialistaCit.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.EspecialistaCit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.EspecialistaCit.LocationFloat = new DevExpress.Utils.PointFloat(2F, 127.5F);
            this.EspecialistaCit.Name = "EspecialistaCit";
            this.EspecialistaCit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.EspecialistaCit.SizeF = new System.Drawing.SizeF(380F, 16.75F);
            this.EspecialistaCit.StylePriority.UseBorders = false;
            this.EspecialistaCit.StylePriority.UseFont = false;
            this.EspecialistaCit.StylePriority.UseTextAlignment = false;
            this.EspecialistaCit.Text = "Citotecnólogo(a)";
            this.EspecialistaCit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // EspecialistaPat
            // 
            this.EspecialistaPat.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.EspecialistaPat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.EspecialistaPat.LocationFloat = new DevExpress.Utils.PointFloat(402F, 127.5F);
            this.EspecialistaPat.Name = "EspecialistaPat";
            this.EspecialistaPat.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.EspecialistaPat.SizeF = new System.Drawing.SizeF(380F, 16.75F);
            this.EspecialistaPat.StylePriority.UseBorders = false;
            this.EspecialistaPat.StylePriority.UseFont = false;
            this.EspecialistaPat.StylePriority.UseTextAlignment = false;
            this.EspecialistaPat.Text = "Patólogo(a)";
            this.EspecialistaPat.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // cedulaCit
            // 
            this.cedulaCit.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.cedulaCit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cedulaCit.LocationFloat = new DevExpress.Utils.PointFloat(2F, 146.25F);
            this.cedulaCit.Name = "cedulaCit";
            this.cedulaCit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cedulaCit.SizeF = new System.Drawing.SizeF(180F, 16.75F);
            this.cedulaCit.StylePriority.UseBorders = false;
            this.cedulaCit.StylePriority.UseFont = false;
            this.cedulaCit.StylePriority.UseTextAlignment = false;
            this.cedulaCit.Text = "CC.";
            this.cedulaCit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // RegistroCit
            // 
            this.RegistroCit.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.RegistroCit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RegistroCit.LocationFloat = new DevExpress.Utils.PointFloat(192F, 146.25F);
            this.RegistroCit.Name = "RegistroCit";
            this.RegistroCit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.RegistroCit.SizeF = new System.Drawing.SizeF(190F, 16.75F);
            this.RegistroCit.StylePriority.UseBorders = false;
            this.RegistroCit.StylePriority.UseFont = false;
            this.RegistroCit.StylePriority.UseTextAlignment = false;
            this.RegistroCit.Text = "REG.";
            this.RegistroCit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // cedulaPat
            // 
            this.cedulaPat.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.cedulaPat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cedulaPat.LocationFloat = new DevExpress.Utils.PointFloat(402F, 146.25F);
            this.cedulaPat.Name = "cedulaPat";
            this.cedulaPat.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cedulaPat.SizeF = new System.Drawing.SizeF(180F, 16.75F);
            this.cedulaPat.StylePriority.UseBorders = false;
            this.cedulaPat.StylePriority.UseFont = false;
            this.cedulaPat.StylePriority.UseTextAlignment = false;
            this.cedulaPat.Text = "CC.";
            this.cedulaPat.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // RegistroPat
            // 
            this.RegistroPat.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.RegistroPat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RegistroPat.LocationFloat = new DevExpress.Utils.PointFloat(592F, 146.25F);
            this.RegistroPat.Name = "RegistroPat";
            this.RegistroPat.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.RegistroPat.SizeF = new System.Drawing.SizeF(190F, 16.75F);
            this.RegistroPat.StylePriority.UseBorders = false;
            this.RegistroPat.StylePriority.UseFont = false;
            this.RegistroPat.StylePriority.UseTextAlignment = false;
            this.RegistroPat.Text = "REG.";
            this.RegistroPat.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // especialidadCit
            // 
            this.especialidadCit.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.especialidadCit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.especialidadCit.LocationFloat = new DevExpress.Utils.PointFloat(2F, 165F);
            this.especialidadCit.Name = "especialidadCit";
            this.especialidadCit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.especialidadCit.SizeF = new System.Drawing.SizeF(380F, 16.75F);
            this.especialidadCit.StylePriority.UseBorders = false;
            this.especialidadCit.StylePriority.UseFont = false;
            this.especialidadCit.StylePriority.UseTextAlignment = false;
            this.especialidadCit.Text = "Especialidad";
            this.especialidadCit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // especialidadPat
            // 
            this.especialidadPat.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.especialidadPat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.especialidadPat.LocationFloat = new DevExpress.Utils.PointFloat(402F, 165F);
            this.especialidadPat.Name = "especialidadPat";
            this.especialidadPat.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.especialidadPat.SizeF = new System.Drawing.SizeF(380F, 16.75F);
            this.especialidadPat.StylePriority.UseBorders = false;
            this.especialidadPat.StylePriority.UseFont = false;
            this.especialidadPat.StylePriority.UseTextAlignment = false;
            this.especialidadPat.Text = "Especialidad";
            this.especialidadPat.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel44
            // 
            this.xrLabel44.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel44.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel44.LocationFloat = new DevExpress.Utils.PointFloat(2F, 183.75F);
            this.xrLabel44.Name = "xrLabel44";
            this.xrLabel44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel44.SizeF = new System.Drawing.SizeF(380F, 16.75F);
            this.xrLabel44.StylePriority.UseBorders = false;
            this.xrLabel44.StylePriority.UseFont = false;
            this.xrLabel44.StylePriority.UseTextAlignment = false;
            this.xrLabel44.Text = "Firma de quien lee la muestra";
            this.xrLabel44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel45
            // 
            this.xrLabel45.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel45.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(402F, 183.75F);
            this.xrLabel45.Name = "xrLabel45";
            this.xrLabel45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel45.SizeF = new System.Drawing.SizeF(380F, 16.75F);
            this.xrLabel45.StylePriority.UseBorders = false;
            this.xrLabel45.StylePriority.UseFont = false;
            this.xrLabel45.StylePriority.UseTextAlignment = false;
            this.xrLabel45.Text = "Firma de quien revisa";
            this.xrLabel45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1});
            this.PageFooter.HeightF = 15F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLabel1
            // 
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(533.7084F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(258.2916F, 13F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Impreso con www.proveedor.example";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 11F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // ReporteCitologia
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.PageHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(23, 24, 51, 11);
            this.PageHeight = 1400;
            this.PaperKind = System.Drawing.Printing.PaperKind.Legal;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "17.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
