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
    }
}
