/*
 * Builds a printable clinical form for one history record: a patient header panel, a rich-text
 * body, a page footer image and a professional's signature block. Reporte_BeforePrint reads the
 * record id from the request's query string, fills the rich text and patient labels from the
 * histoclinica and USUAHOSP tables, then the signer labels from profesional and especialidad. It
 * stores the professional id in vGProfId, which ImFirma_BeforePrint reads later to find the
 * signature image, so the report-level handler must run first. Three settings read through
 * TNSBD.ZALTEMEX_LeeVar hide, center or reorder the signature block. The logo and footer handlers
 * load their images from disk through Global_asax.CopiaImagen.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ClassLibraryZALTEMEX;
using System.IO;
using System.Data;
using SelveTo;

#endregion

namespace SelveTo.ZValidacion
{

public class ReporteDiseño1 : XtraReport
{
  private System.ComponentModel.IContainer components;
  private DevExpress.XtraReports.UI.DetailBand Detail;
  private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
  private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
  private DevExpress.XtraReports.UI.XRRichText RichEncabezado;
  private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
  private DevExpress.XtraReports.UI.XRLabel xrLabel1;
  private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
  private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
  private DevExpress.XtraReports.UI.XRLabel Especialista;
  private DevExpress.XtraReports.UI.XRLabel Registro;
  private DevExpress.XtraReports.UI.XRLabel cedula;
  private DevExpress.XtraReports.UI.XRPictureBox ImFirma;
  private DevExpress.XtraReports.UI.XRLabel especialidad;
  private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
  private DevExpress.XtraReports.UI.XRPanel xrPanel1;
  private DevExpress.XtraReports.UI.XRLabel Titulo;
  private DevExpress.XtraReports.UI.XRLabel xrLabel3;
  private DevExpress.XtraReports.UI.XRLabel parentesco;
  private DevExpress.XtraReports.UI.XRLabel telacompanante;
  private DevExpress.XtraReports.UI.XRLabel xrLabel8;
  private DevExpress.XtraReports.UI.XRLabel acompanante;
  private DevExpress.XtraReports.UI.XRLabel xrLabel12;
  private DevExpress.XtraReports.UI.XRLabel xrescolaridad;
  private DevExpress.XtraReports.UI.XRLabel xnhc;
  private DevExpress.XtraReports.UI.XRLabel xnhc1;
  private DevExpress.XtraReports.UI.XRLabel xfechanac;
  private DevExpress.XtraReports.UI.XRLabel xgenero1;
  private DevExpress.XtraReports.UI.XRLabel xgenero;
  private DevExpress.XtraReports.UI.XRLabel xfechanac1;
  private DevExpress.XtraReports.UI.XRLabel xedad;
  private DevExpress.XtraReports.UI.XRLabel xedad1;
  private DevExpress.XtraReports.UI.XRLabel xtipo;
  private DevExpress.XtraReports.UI.XRLabel xtipo1;
  private DevExpress.XtraReports.UI.XRLabel xnumero;
  private DevExpress.XtraReports.UI.XRLabel xnumero1;
  private DevExpress.XtraReports.UI.XRLabel xdireccion;
  private DevExpress.XtraReports.UI.XRLabel xdireccion1;
  private DevExpress.XtraReports.UI.XRLabel xtelefono;
  private DevExpress.XtraReports.UI.XRLabel xtelefono1;
  private DevExpress.XtraReports.UI.XRLabel xentidad1;
  private DevExpress.XtraReports.UI.XRLabel xentidad;
  private DevExpress.XtraReports.UI.XRLabel xtipoafilia;
  private DevExpress.XtraReports.UI.XRLabel xtipoafilia1;
  private DevExpress.XtraReports.UI.XRLabel xtipousua;
  private DevExpress.XtraReports.UI.XRLabel xtipousua1;
  private DevExpress.XtraReports.UI.XRLabel xrLabel2;
  private DevExpress.XtraReports.UI.XRLabel estcivil;
  private DevExpress.XtraReports.UI.XRLabel xrLabel5;
  private DevExpress.XtraReports.UI.XRLabel ocupacion;
  private DevExpress.XtraReports.UI.XRLabel xrLabel4;
  private DevExpress.XtraReports.UI.XRLabel xnombre;
  private DevExpress.XtraReports.UI.XRLabel xnombre1;
  private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
  private DevExpress.XtraReports.UI.XRLabel xrLabel6;
  private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox2;
  private DevExpress.XtraReports.UI.XRLabel xrLabel9;
  private DevExpress.XtraReports.UI.XRLabel EmailAcomp;
  private DevExpress.XtraReports.UI.XRLabel xrLabel7;
  private DevExpress.XtraReports.UI.XRLabel Email;
  /// <summary>
  /// Professional id taken from the history record; empty until Reporte_BeforePrint sets it, and
  /// read by ImFirma_BeforePrint.
  /// </summary>
  string vGProfId = "";
  public ReporteDiseño1()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Fills every data-driven control before the document is built; with no histoid in the query
  /// string, both ids stay empty, the queries filter on an empty key, and RichEncabezado keeps its
  /// designer RTF.
  /// </summary>
  private void Reporte_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
  {
    string tTNStabla = "";
    string tTNSidcab = "";
    // Only the URL is set here; xrPictureBox2_BeforePrint may later replace it with an image
    // loaded from the same file.
    xrPictureBox2.ImageUrl = "~/Images/Reportes/LogoReporte.png";

    #region IMPRIMIR FORMATO

    if (HttpContext.Current.Request.QueryString["histoid"] != null)
    {
      tTNSidcab = HttpContext.Current.Request.QueryString["histoid"].ToString();
      // Passes the record id with table histoclinica, key historiaid and column profid; the result
      // becomes the professional id used for the signer query and the signature image.
      tTNStabla = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(tTNSidcab, "histoclinica", "historiaid", "profid");
      RichEncabezado.Html = Global_asax.ZALTEMEX_ImprimirFormato(tTNSidcab);          
    }
    #endregion

    // Any title other than this one is printed as given.
    if (Globales.vtituloReporte == "SERVICIOS SOLICITADOS")
    {
      Titulo.Text = "ORDEN MÉDICA";
    }
    else
    {
      Titulo.Text = Globales.vtituloReporte;
    }

    // Single quotes in the id are doubled so the value stays inside the SQL string literal; estado
    // civil codes 0 to 4 are mapped to text in SQL, and any other code prints as empty.
    DataTable datosReporte = TNSBD.ZALTEMEX_QTConsulta("SELECT H.CONSECUTIVO,H.USUAHOSID,H.FECHA||H.HORA FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, U.ocupadesc, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.ESCOLARIDAD  , U.email, U.emailacomp from histoclinica H INNER JOIN USUAHOSP U ON H.USUAHOSID= U.USUAHOSID where historiaid='" + tTNSidcab.Replace("'", "''") + "'");
    // With no matching row, the labels keep their designer text; with several rows, the last row's
    // values are the ones printed.
    foreach (DataRow row in datosReporte.Rows)
    {
      xnombre1.Text = row["nombre"].ToString();
      xnhc1.Text = row["CONSECUTIVO"].ToString();
      xgenero1.Text = row["SEXO"].ToString();
      xfechanac1.Text = row["FECHANAC"].ToString();
      xedad1.Text = row["EDAD"].ToString();
      xtipo1.Text = row["TIPODOC"].ToString();
      xnumero1.Text = row["CEDULA"].ToString();
      xdireccion1.Text = row["DIRECCION"].ToString();
      xtelefono1.Text = row["TELEFONO"].ToString();
      xentidad1.Text = row["NOMENT"].ToString();
      xtipoafilia1.Text = row["TIPOAFILIA"].ToString();
      xtipousua1.Text = row["TIPOUSUA"].ToString();
      acompanante.Text = row["RESPONSABLE"].ToString();
      telacompanante.Text = row["TELRESPONSABLE"].ToString();
      parentesco.Text = row["PARENTESCO"].ToString();
      estcivil.Text = row["estadocivil"].ToString();
      ocupacion.Text = row["ocupadesc"].ToString();
      xrescolaridad.Text = row["ESCOLARIDAD"].ToString();
      Email.Text = row["EMAIL"].ToString();
      EmailAcomp.Text = row["EMAILACOMP"].ToString();
    }
    vGProfId = tTNStabla;
    // A null professional id becomes an empty string before the quotes are doubled.
    string vSQLE = "select p.nombre||' '||p.apellidos nombres,p.cedula,p.regprof,p.rutafirma,e.descripcion from profesional p, especialidad e where p.espeid=e.espeid and p.profid='" + (tTNStabla ?? "").Replace("'", "''") + "'";
    datosReporte.Clear();
    datosReporte = TNSBD.ZALTEMEX_QTConsulta(vSQLE);
    // Each assignment depends only on the row, so the last matching professional row decides the
    // signer labels.
    foreach (DataRow row in datosReporte.Rows)
    {
      foreach (DataColumn col in datosReporte.Columns)
      {
        Especialista.Text = row["nombres"].ToString();
        // Prefixes are added even when the column is empty, so "CC. " and "REG. " still print.
        cedula.Text = "CC. " + row["cedula"].ToString();
        Registro.Text = "REG. " + row["regprof"].ToString();
        ImFirma.ImageUrl = row["rutafirma"].ToString();
        especialidad.Text = row["descripcion"].ToString();
      }
    }
    // When the setting is "S", the whole signature block is hidden and the method returns, so
    // neither the centering nor the reordering below is applied.
    if (TNSBD.ZALTEMEX_LeeVar("PSNOIMPFIRMAPROF") == "S")
    {
      Especialista.Visible = false;
      cedula.Visible = false;
      Registro.Visible = false;
      ImFirma.Visible = false;
      especialidad.Visible = false;
      return;
    }
    else
    {
      if (TNSBD.ZALTEMEX_LeeVar("PSIMPFIRMAPROFCENT") == "S")
      {
        // PageWidth is an integer, so the halving truncates; for example, 851 gives 425, and
        // subtracting 10 gives 415.
        float halfwidth = (PageWidth / 2) - 10;
        float todeducted = 0;
        float measewrlf = 0;
        float terperesdRange = Especialista.LocationF.X;
        // Each control is centered on halfwidth by subtracting half its width; for example, with a
        // width of 290 and halfwidth 415, Especialista moves to x = 270.
        measewrlf = Especialista.WidthF / 2;
        todeducted = halfwidth - measewrlf;
        Especialista.LocationFloat = new DevExpress.Utils.PointFloat(todeducted, Especialista.LocationF.Y);

        terperesdRange = cedula.LocationF.X;
        // cedula and Registro are centered as one pair: widths 103.5417 and 108.3333 give a half
        // of 105.9375, so cedula starts at 309.0625 when halfwidth is 415.
        measewrlf = (cedula.WidthF + Registro.WidthF) / 2;
        todeducted = halfwidth - measewrlf;
        cedula.LocationFloat = new DevExpress.Utils.PointFloat(todeducted, cedula.LocationF.Y);
        // Registro sits 1 unit after cedula's right edge, which keeps the pair side by side, at
        // 413.6042 in the example above.
        Registro.LocationFloat = new DevExpress.Utils.PointFloat(todeducted + cedula.WidthF + 1, Registro.LocationF.Y);

        terperesdRange = ImFirma.LocationF.X;
        measewrlf = ImFirma.WidthF / 2;
        todeducted = halfwidth - measewrlf;
        ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(todeducted, ImFirma.LocationF.Y);

        terperesdRange = especialidad.LocationF.X;
        measewrlf = especialidad.WidthF / 2;
        todeducted = halfwidth - measewrlf;
        especialidad.LocationFloat = new DevExpress.Utils.PointFloat(todeducted, especialidad.LocationF.Y);

      }
    }
    // Swaps rows so the registration line prints below the specialty; this runs after any
    // centering and only changes Y coordinates.
    if (TNSBD.ZALTEMEX_LeeVar("PSIMPREGCEDPROFULT") == "S")
    {
      float Sincere1 = 0;
      float Sincere2 = 0;

      // Both Y values are captured before either control moves; otherwise the second assignment
      // would read an already changed position. With the designer layout, cedula and Registro go
      // to 107.9999 and especialidad goes to 89.1666.
      Sincere1 = especialidad.LocationF.Y;
      Sincere2 = cedula.LocationF.Y;

      cedula.LocationFloat = new DevExpress.Utils.PointFloat(cedula.LocationF.X, Sincere1);
      Registro.LocationFloat = new DevExpress.Utils.PointFloat(Registro.LocationF.X, Sincere1);

      especialidad.LocationFloat = new DevExpress.Utils.PointFloat(especialidad.LocationF.X, Sincere2);
    }
  }

  /// <summary>
  /// Replaces the logo with an image loaded from the mapped file only when that file exists;
  /// otherwise the ImageUrl set earlier stays in effect.
  /// </summary>
  private void xrPictureBox2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
  {
    string imgpath = "";
    #region CARGA IMAGEN FIRMA
    if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png")))
    {
      imgpath = HttpContext.Current.Server.MapPath("~/Images/Reportes/LogoReporte.png");
    }

    if (imgpath != "")
    {
      System.Drawing.Image img = Global_asax.CopiaImagen(imgpath);
      xrPictureBox2.Image = img;
    }
    #endregion
  }

  /// <summary>
  /// Same pattern for the footer image: the file is loaded only if it exists on disk, and otherwise
  /// the designer ImageUrl is left in place.
  /// </summary>
  private void xrPictureBox1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
  {
    string imgpath = "";
    #region CARGA IMAGEN FIRMA
    if (File.Exists(HttpContext.Current.Server.MapPath("~/Images/Reportes/Pie_pagina.png")))
    {
      imgpath = HttpContext.Current.Server.MapPath("~/Images/Reportes/Pie_pagina.png");
    }

    if (imgpath != "")
    {
      System.Drawing.Image img = Global_asax.CopiaImagen(imgpath);
      xrPictureBox1.Image = img;
    }
    #endregion

  }

  /// <summary>
  /// Tries rutafirma first as a filesystem path, then as an application-relative path mapped
  /// through Server.MapPath; if neither exists, the picture is left untouched.
  /// </summary>
  private void ImFirma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
  {
    string imgpath = "";
    #region CARGA IMAGEN FIRMA
    try
    {
      // Uses vGProfId, so an empty id from a missing histoid makes the lookup use an empty key.
      if (File.Exists(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma")))
      {
        imgpath = TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma");
      }
      else if (File.Exists(HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"))))
      {
        imgpath = HttpContext.Current.Server.MapPath(TNSBD.ZALTEMEX_Lockup(vGProfId, "profesional", "profid", "rutafirma"));
      }

      if (imgpath != "")
      {
        System.Drawing.Image img = Global_asax.CopiaImagen(imgpath);
        ImFirma.Image = img;
      }
    }
    catch
    {

    }
    #endregion
  }

  /// <summary>
  /// Releases designer-created components only on explicit disposal, then always defers to the base
  /// report.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Component Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteDiseño1));
    this.Detail = new DevExpress.XtraReports.UI.DetailBand();
    this.RichEncabezado = new DevExpress.XtraReports.UI.XRRichText();
    this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
    this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
    this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
    this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
    this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
    this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
    this.ImFirma = new DevExpress.XtraReports.UI.XRPictureBox();
    this.especialidad = new DevExpress.XtraReports.UI.XRLabel();
    this.Registro = new DevExpress.XtraReports.UI.XRLabel();
    this.cedula = new DevExpress.XtraReports.UI.XRLabel();
    this.Especialista = new DevExpress.XtraReports.UI.XRLabel();
    this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
    this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
    this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
    this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
    this.EmailAcomp = new DevExpress.XtraReports.UI.XRLabel();
    this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
    this.Email = new DevExpress.XtraReports.UI.XRLabel();
    this.xrescolaridad = new DevExpress.XtraReports.UI.XRLabel();
    this.xnhc = new DevExpress.XtraReports.UI.XRLabel();
    this.xnhc1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xfechanac = new DevExpress.XtraReports.UI.XRLabel();
    this.xgenero1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xgenero = new DevExpress.XtraReports.UI.XRLabel();
    this.xfechanac1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xedad = new DevExpress.XtraReports.UI.XRLabel();
    this.xedad1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xtipo = new DevExpress.XtraReports.UI.XRLabel();
    this.xtipo1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xnumero = new DevExpress.XtraReports.UI.XRLabel();
    this.xnumero1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xdireccion = new DevExpress.XtraReports.UI.XRLabel();
    this.xdireccion1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xtelefono = new DevExpress.XtraReports.UI.XRLabel();
    this.xtelefono1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xentidad1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xentidad = new DevExpress.XtraReports.UI.XRLabel();
    this.xtipoafilia = new DevExpress.XtraReports.UI.XRLabel();
    this.xtipoafilia1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xtipousua = new DevExpress.XtraReports.UI.XRLabel();
    this.xtipousua1 = new DevExpress.XtraReports.UI.XRLabel();
    this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
    this.estcivil = new DevExpress.XtraReports.UI.XRLabel();
    this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
    this.ocupacion = new DevExpress.XtraReports.UI.XRLabel();
    this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
    this.xnombre = new DevExpress.XtraReports.UI.XRLabel();
    this.xnombre1 = new DevExpress.XtraReports.UI.XRLabel();
    this.Titulo = new DevExpress.XtraReports.UI.XRLabel();
    this.acompanante = new DevExpress.XtraReports.UI.XRLabel();
    this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
    this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
    this.telacompanante = new DevExpress.XtraReports.UI.XRLabel();
    this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
    this.parentesco = new DevExpress.XtraReports.UI.XRLabel();
    this.xrPictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
    ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
    // 
    // Detail
    // 
    this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.RichEncabezado});
    this.Detail.Font = new System.Drawing.Font("Arial", 12F);
    this.Detail.HeightF = 18.37502F;
    this.Detail.Name = "Detail";
    this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
    this.Detail.StylePriority.UseFont = false;
    this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
    // 
    // RichEncabezado
    // 
    this.RichEncabezado.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.RichEncabezado.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
    this.RichEncabezado.Name = "RichEncabezado";
    this.RichEncabezado.SerializableRtfString = resources.GetString("RichEncabezado.SerializableRtfString");
    this.RichEncabezado.SizeF = new System.Drawing.SizeF(802F, 15.75F);
    this.RichEncabezado.StylePriority.UseFont = false;
    // 
    // TopMargin
    // 
    this.TopMargin.HeightF = 2F;
    this.TopMargin.Name = "TopMargin";
    this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
    this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
    // 
    // BottomMargin
    // 
    this.BottomMargin.HeightF = 39F;
    this.BottomMargin.Name = "BottomMargin";
    this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
    this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
    // 
    // PageFooter
    // 
    this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrLabel1});
    this.PageFooter.HeightF = 72.344F;
    this.PageFooter.Name = "PageFooter";
    // 
    // xrPictureBox1
    // 
    this.xrPictureBox1.ImageUrl = "~/Images/Reportes/Pie_pagina.png";
    this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
    this.xrPictureBox1.Name = "xrPictureBox1";
    this.xrPictureBox1.SizeF = new System.Drawing.SizeF(791.9999F, 60.2626F);
    this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
    this.xrPictureBox1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPictureBox1_BeforePrint);
    // 
    // xrLabel1
    // 
    this.xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
    this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(529.3124F, 60.2626F);
    this.xrLabel1.Name = "xrLabel1";
    this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel1.SizeF = new System.Drawing.SizeF(258.2916F, 9.534878F);
    this.xrLabel1.StylePriority.UseFont = false;
    this.xrLabel1.StylePriority.UseTextAlignment = false;
    this.xrLabel1.Text = "Impreso con www.reportes-clinicos.example";
    this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
    // 
    // xrPageInfo1
    // 
    this.xrPageInfo1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
    this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(747.5057F, 10.00001F);
    this.xrPageInfo1.Name = "xrPageInfo1";
    this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrPageInfo1.SizeF = new System.Drawing.SizeF(34.49445F, 9.534878F);
    this.xrPageInfo1.StylePriority.UseFont = false;
    // 
    // ReportFooter
    // 
    this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ImFirma,
            this.especialidad,
            this.Registro,
            this.cedula,
            this.Especialista});
    this.ReportFooter.HeightF = 130.1249F;
    this.ReportFooter.Name = "ReportFooter";
    // 
    // ImFirma
    // 
    this.ImFirma.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
    this.ImFirma.LocationFloat = new DevExpress.Utils.PointFloat(467.7083F, 3.999996F);
    this.ImFirma.Name = "ImFirma";
    this.ImFirma.SizeF = new System.Drawing.SizeF(270.2085F, 64.49991F);
    this.ImFirma.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImFirma_BeforePrint);
    // 
    // especialidad
    // 
    this.especialidad.Font = new System.Drawing.Font("Arial", 8.3F);
    this.especialidad.LocationFloat = new DevExpress.Utils.PointFloat(399.8751F, 107.9999F);
    this.especialidad.Multiline = true;
    this.especialidad.Name = "especialidad";
    this.especialidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.especialidad.SizeF = new System.Drawing.SizeF(385.8333F, 18.83337F);
    this.especialidad.StylePriority.UseFont = false;
    this.especialidad.StylePriority.UseTextAlignment = false;
    this.especialidad.Text = "\r\n";
    this.especialidad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
    // 
    // Registro
    // 
    this.Registro.Font = new System.Drawing.Font("Arial", 8.3F);
    this.Registro.LocationFloat = new DevExpress.Utils.PointFloat(588.75F, 89.1666F);
    this.Registro.Name = "Registro";
    this.Registro.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.Registro.SizeF = new System.Drawing.SizeF(108.3333F, 18.83334F);
    this.Registro.StylePriority.UseFont = false;
    this.Registro.StylePriority.UseTextAlignment = false;
    this.Registro.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
    // 
    // cedula
    // 
    this.cedula.Font = new System.Drawing.Font("Arial", 8.3F);
    this.cedula.LocationFloat = new DevExpress.Utils.PointFloat(485.2083F, 89.1666F);
    this.cedula.Name = "cedula";
    this.cedula.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.cedula.SizeF = new System.Drawing.SizeF(103.5417F, 18.83334F);
    this.cedula.StylePriority.UseFont = false;
    this.cedula.StylePriority.UseTextAlignment = false;
    this.cedula.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
    // 
    // Especialista
    // 
    this.Especialista.Font = new System.Drawing.Font("Arial", 8.3F);
    this.Especialista.LocationFloat = new DevExpress.Utils.PointFloat(447.7083F, 68.49991F);
    this.Especialista.Multiline = true;
    this.Especialista.Name = "Especialista";
    this.Especialista.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.Especialista.SizeF = new System.Drawing.SizeF(290F, 18.83337F);
    this.Especialista.StylePriority.UseFont = false;
    this.Especialista.StylePriority.UseTextAlignment = false;
    this.Especialista.Text = "\r\n";
    this.Especialista.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
    // 
    // PageHeader
    // 
    this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel6,
            this.xrPanel1,
            this.xrPageInfo1});
    this.PageHeader.HeightF = 198.8445F;
    this.PageHeader.Name = "PageHeader";
    // 
    // xrLabel6
    // 
    this.xrLabel6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
    this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(723.2258F, 10.00001F);
    this.xrLabel6.Name = "xrLabel6";
    this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel6.SizeF = new System.Drawing.SizeF(24.27991F, 9.534878F);
    this.xrLabel6.StylePriority.UseFont = false;
    this.xrLabel6.StylePriority.UseTextAlignment = false;
    this.xrLabel6.Text = "Pág.";
    this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
    // 
    // xrPanel1
    // 
    this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
    this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel9,
            this.EmailAcomp,
            this.xrLabel7,
            this.Email,
            this.xrescolaridad,
            this.xnhc,
            this.xnhc1,
            this.xfechanac,
            this.xgenero1,
            this.xgenero,
            this.xfechanac1,
            this.xedad,
            this.xedad1,
            this.xtipo,
            this.xtipo1,
            this.xnumero,
            this.xnumero1,
            this.xdireccion,
            this.xdireccion1,
            this.xtelefono,
            this.xtelefono1,
            this.xentidad1,
            this.xentidad,
            this.xtipoafilia,
            this.xtipoafilia1,
            this.xtipousua,
            this.xtipousua1,
            this.xrLabel2,
            this.estcivil,
            this.xrLabel5,
            this.ocupacion,
            this.xrLabel4,
            this.xnombre,
            this.xnombre1,
            this.Titulo,
            this.acompanante,
            this.xrLabel12,
            this.xrLabel8,
            this.telacompanante,
            this.xrLabel3,
            this.parentesco,
            this.xrPictureBox2});
    this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 24.00001F);
    this.xrPanel1.Name = "xrPanel1";
    this.xrPanel1.SizeF = new System.Drawing.SizeF(802F, 167.9695F);
    this.xrPanel1.StylePriority.UseBorders = false;
    this.xrPanel1.Tag = "PACIENTE";
    // 
    // xrLabel9
    // 
    this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrLabel9.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(189.3005F, 150.1778F);
    this.xrLabel9.Multiline = true;
    this.xrLabel9.Name = "xrLabel9";
    this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel9.SizeF = new System.Drawing.SizeF(85.89749F, 15F);
    this.xrLabel9.StylePriority.UseBorders = false;
    this.xrLabel9.StylePriority.UseFont = false;
    this.xrLabel9.Text = "Email Acomp.";
    // 
    // EmailAcomp
    // 
    this.EmailAcomp.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.EmailAcomp.CanGrow = false;
    this.EmailAcomp.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.EmailAcomp.LocationFloat = new DevExpress.Utils.PointFloat(281.5458F, 150.1778F);
    this.EmailAcomp.Name = "EmailAcomp";
    this.EmailAcomp.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.EmailAcomp.SizeF = new System.Drawing.SizeF(231.5203F, 13.00001F);
    this.EmailAcomp.StylePriority.UseBorders = false;
    this.EmailAcomp.StylePriority.UseFont = false;
    this.EmailAcomp.Text = "\r\n";
    // 
    // xrLabel7
    // 
    this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrLabel7.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(188.3005F, 117.9045F);
    this.xrLabel7.Multiline = true;
    this.xrLabel7.Name = "xrLabel7";
    this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel7.SizeF = new System.Drawing.SizeF(85.89749F, 13.00001F);
    this.xrLabel7.StylePriority.UseBorders = false;
    this.xrLabel7.StylePriority.UseFont = false;
    this.xrLabel7.Text = "Email";
    // 
    // Email
    // 
    this.Email.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.Email.CanGrow = false;
    this.Email.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.Email.LocationFloat = new DevExpress.Utils.PointFloat(280.5458F, 117.9045F);
    this.Email.Name = "Email";
    this.Email.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.Email.SizeF = new System.Drawing.SizeF(231.5203F, 13.00001F);
    this.Email.StylePriority.UseBorders = false;
    this.Email.StylePriority.UseFont = false;
    this.Email.Text = "\r\n";
    // 
    // xrescolaridad
    // 
    this.xrescolaridad.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrescolaridad.CanGrow = false;
    this.xrescolaridad.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xrescolaridad.LocationFloat = new DevExpress.Utils.PointFloat(588.3541F, 101.9045F);
    this.xrescolaridad.Name = "xrescolaridad";
    this.xrescolaridad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrescolaridad.SizeF = new System.Drawing.SizeF(199.2499F, 13.02094F);
    this.xrescolaridad.StylePriority.UseBorders = false;
    this.xrescolaridad.StylePriority.UseFont = false;
    this.xrescolaridad.Text = "\r\n";
    // 
    // xnhc
    // 
    this.xnhc.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xnhc.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xnhc.LocationFloat = new DevExpress.Utils.PointFloat(559.125F, 19.15454F);
    this.xnhc.Name = "xnhc";
    this.xnhc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xnhc.SizeF = new System.Drawing.SizeF(114F, 14F);
    this.xnhc.StylePriority.UseBorders = false;
    this.xnhc.StylePriority.UseFont = false;
    this.xnhc.Text = "Historia Clínica No.";
    // 
    // xnhc1
    // 
    this.xnhc1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xnhc1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xnhc1.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 19.15454F);
    this.xnhc1.Name = "xnhc1";
    this.xnhc1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xnhc1.SizeF = new System.Drawing.SizeF(112.0842F, 13.99999F);
    this.xnhc1.StylePriority.UseBorders = false;
    this.xnhc1.StylePriority.UseFont = false;
    // 
    // xfechanac
    // 
    this.xfechanac.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xfechanac.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xfechanac.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 33.90453F);
    this.xfechanac.Name = "xfechanac";
    this.xfechanac.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xfechanac.SizeF = new System.Drawing.SizeF(129.1666F, 13F);
    this.xfechanac.StylePriority.UseBorders = false;
    this.xfechanac.StylePriority.UseFont = false;
    this.xfechanac.Text = "Fecha de Nacimiento";
    // 
    // xgenero1
    // 
    this.xgenero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xgenero1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xgenero1.LocationFloat = new DevExpress.Utils.PointFloat(241.3975F, 33.90453F);
    this.xgenero1.Name = "xgenero1";
    this.xgenero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xgenero1.SizeF = new System.Drawing.SizeF(33.00002F, 13F);
    this.xgenero1.StylePriority.UseBorders = false;
    this.xgenero1.StylePriority.UseFont = false;
    // 
    // xgenero
    // 
    this.xgenero.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xgenero.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xgenero.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 33.90451F);
    this.xgenero.Name = "xgenero";
    this.xgenero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xgenero.SizeF = new System.Drawing.SizeF(52.89751F, 13F);
    this.xgenero.StylePriority.UseBorders = false;
    this.xgenero.StylePriority.UseFont = false;
    this.xgenero.Text = "Género";
    // 
    // xfechanac1
    // 
    this.xfechanac1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xfechanac1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xfechanac1.LocationFloat = new DevExpress.Utils.PointFloat(409.9119F, 33.90459F);
    this.xfechanac1.Name = "xfechanac1";
    this.xfechanac1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xfechanac1.SizeF = new System.Drawing.SizeF(148.8813F, 12.99992F);
    this.xfechanac1.StylePriority.UseBorders = false;
    this.xfechanac1.StylePriority.UseFont = false;
    // 
    // xedad
    // 
    this.xedad.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xedad.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xedad.LocationFloat = new DevExpress.Utils.PointFloat(559.125F, 33.90459F);
    this.xedad.Name = "xedad";
    this.xedad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xedad.SizeF = new System.Drawing.SizeF(114F, 12.99992F);
    this.xedad.StylePriority.UseBorders = false;
    this.xedad.StylePriority.UseFont = false;
    this.xedad.Text = "Edad (Años)";
    // 
    // xedad1
    // 
    this.xedad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xedad1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xedad1.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 33.90467F);
    this.xedad1.Multiline = true;
    this.xedad1.Name = "xedad1";
    this.xedad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xedad1.SizeF = new System.Drawing.SizeF(112.0844F, 12.99984F);
    this.xedad1.StylePriority.UseBorders = false;
    this.xedad1.StylePriority.UseFont = false;
    this.xedad1.Text = "\r\n";
    // 
    // xtipo
    // 
    this.xtipo.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xtipo.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xtipo.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 47.65451F);
    this.xtipo.Name = "xtipo";
    this.xtipo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xtipo.SizeF = new System.Drawing.SizeF(85.89749F, 13F);
    this.xtipo.StylePriority.UseBorders = false;
    this.xtipo.StylePriority.UseFont = false;
    this.xtipo.Text = "Tipo Ident.";
    // 
    // xtipo1
    // 
    this.xtipo1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xtipo1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xtipo1.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 47.65451F);
    this.xtipo1.Multiline = true;
    this.xtipo1.Name = "xtipo1";
    this.xtipo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xtipo1.SizeF = new System.Drawing.SizeF(61.45831F, 13F);
    this.xtipo1.StylePriority.UseBorders = false;
    this.xtipo1.StylePriority.UseFont = false;
    this.xtipo1.Text = "\r\n";
    // 
    // xnumero
    // 
    this.xnumero.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xnumero.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xnumero.LocationFloat = new DevExpress.Utils.PointFloat(559.125F, 47.65462F);
    this.xnumero.Name = "xnumero";
    this.xnumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xnumero.SizeF = new System.Drawing.SizeF(114F, 12.99992F);
    this.xnumero.StylePriority.UseBorders = false;
    this.xnumero.StylePriority.UseFont = false;
    this.xnumero.Text = "Número";
    // 
    // xnumero1
    // 
    this.xnumero1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xnumero1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xnumero1.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 47.9045F);
    this.xnumero1.Multiline = true;
    this.xnumero1.Name = "xnumero1";
    this.xnumero1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xnumero1.SizeF = new System.Drawing.SizeF(112.0844F, 12.99994F);
    this.xnumero1.StylePriority.UseBorders = false;
    this.xnumero1.StylePriority.UseFont = false;
    this.xnumero1.Text = "\r\n";
    // 
    // xdireccion
    // 
    this.xdireccion.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xdireccion.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xdireccion.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 61.40451F);
    this.xdireccion.Name = "xdireccion";
    this.xdireccion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xdireccion.SizeF = new System.Drawing.SizeF(85.89752F, 13F);
    this.xdireccion.StylePriority.UseBorders = false;
    this.xdireccion.StylePriority.UseFont = false;
    this.xdireccion.Text = "Dirección";
    // 
    // xdireccion1
    // 
    this.xdireccion1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xdireccion1.CanGrow = false;
    this.xdireccion1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xdireccion1.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 61.40452F);
    this.xdireccion1.Name = "xdireccion1";
    this.xdireccion1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xdireccion1.SizeF = new System.Drawing.SizeF(279.0479F, 13F);
    this.xdireccion1.StylePriority.UseBorders = false;
    this.xdireccion1.StylePriority.UseFont = false;
    this.xdireccion1.Text = "\r\n";
    // 
    // xtelefono
    // 
    this.xtelefono.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xtelefono.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xtelefono.LocationFloat = new DevExpress.Utils.PointFloat(559.1251F, 60.65454F);
    this.xtelefono.Name = "xtelefono";
    this.xtelefono.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xtelefono.SizeF = new System.Drawing.SizeF(114F, 12.99992F);
    this.xtelefono.StylePriority.UseBorders = false;
    this.xtelefono.StylePriority.UseFont = false;
    this.xtelefono.Text = "Teléfono";
    // 
    // xtelefono1
    // 
    this.xtelefono1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xtelefono1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xtelefono1.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 61.40448F);
    this.xtelefono1.Multiline = true;
    this.xtelefono1.Name = "xtelefono1";
    this.xtelefono1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xtelefono1.SizeF = new System.Drawing.SizeF(112.0844F, 13.00002F);
    this.xtelefono1.StylePriority.UseBorders = false;
    this.xtelefono1.StylePriority.UseFont = false;
    this.xtelefono1.Text = "\r\n";
    // 
    // xentidad1
    // 
    this.xentidad1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xentidad1.CanGrow = false;
    this.xentidad1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xentidad1.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 75.15451F);
    this.xentidad1.Name = "xentidad1";
    this.xentidad1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xentidad1.SizeF = new System.Drawing.SizeF(507.8587F, 13F);
    this.xentidad1.StylePriority.UseBorders = false;
    this.xentidad1.StylePriority.UseFont = false;
    this.xentidad1.Text = "\r\n";
    // 
    // xentidad
    // 
    this.xentidad.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xentidad.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xentidad.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 75.15452F);
    this.xentidad.Name = "xentidad";
    this.xentidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xentidad.SizeF = new System.Drawing.SizeF(85.89749F, 13.00001F);
    this.xentidad.StylePriority.UseBorders = false;
    this.xentidad.StylePriority.UseFont = false;
    this.xentidad.Text = "Entidad";
    // 
    // xtipoafilia
    // 
    this.xtipoafilia.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xtipoafilia.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xtipoafilia.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 88.90452F);
    this.xtipoafilia.Name = "xtipoafilia";
    this.xtipoafilia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xtipoafilia.SizeF = new System.Drawing.SizeF(85.89749F, 13.00001F);
    this.xtipoafilia.StylePriority.UseBorders = false;
    this.xtipoafilia.StylePriority.UseFont = false;
    this.xtipoafilia.Text = "Tipo Afiliado";
    // 
    // xtipoafilia1
    // 
    this.xtipoafilia1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xtipoafilia1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xtipoafilia1.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 88.90452F);
    this.xtipoafilia1.Multiline = true;
    this.xtipoafilia1.Name = "xtipoafilia1";
    this.xtipoafilia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xtipoafilia1.SizeF = new System.Drawing.SizeF(86.33463F, 13.00001F);
    this.xtipoafilia1.StylePriority.UseBorders = false;
    this.xtipoafilia1.StylePriority.UseFont = false;
    this.xtipoafilia1.Text = "\r\n";
    // 
    // xtipousua
    // 
    this.xtipousua.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xtipousua.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xtipousua.LocationFloat = new DevExpress.Utils.PointFloat(368.4346F, 88.90451F);
    this.xtipousua.Name = "xtipousua";
    this.xtipousua.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xtipousua.SizeF = new System.Drawing.SizeF(98.41556F, 13F);
    this.xtipousua.StylePriority.UseBorders = false;
    this.xtipousua.StylePriority.UseFont = false;
    this.xtipousua.Text = "Tipo de Usuario";
    // 
    // xtipousua1
    // 
    this.xtipousua1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xtipousua1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xtipousua1.LocationFloat = new DevExpress.Utils.PointFloat(467.8502F, 88.90452F);
    this.xtipousua1.Multiline = true;
    this.xtipousua1.Name = "xtipousua1";
    this.xtipousua1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xtipousua1.SizeF = new System.Drawing.SizeF(90.94308F, 13.00001F);
    this.xtipousua1.StylePriority.UseBorders = false;
    this.xtipousua1.StylePriority.UseFont = false;
    this.xtipousua1.Text = "\r\n";
    // 
    // xrLabel2
    // 
    this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrLabel2.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(559.1251F, 88.90452F);
    this.xrLabel2.Multiline = true;
    this.xrLabel2.Name = "xrLabel2";
    this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel2.SizeF = new System.Drawing.SizeF(113.9999F, 13.00001F);
    this.xrLabel2.StylePriority.UseBorders = false;
    this.xrLabel2.StylePriority.UseFont = false;
    this.xrLabel2.Text = "Estado Civil\r\n";
    // 
    // estcivil
    // 
    this.estcivil.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.estcivil.CanGrow = false;
    this.estcivil.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.estcivil.LocationFloat = new DevExpress.Utils.PointFloat(675.5198F, 88.90452F);
    this.estcivil.Name = "estcivil";
    this.estcivil.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.estcivil.SizeF = new System.Drawing.SizeF(112.0842F, 13.00001F);
    this.estcivil.StylePriority.UseBorders = false;
    this.estcivil.StylePriority.UseFont = false;
    this.estcivil.Text = "\r\n";
    // 
    // xrLabel5
    // 
    this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrLabel5.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 101.9045F);
    this.xrLabel5.Multiline = true;
    this.xrLabel5.Name = "xrLabel5";
    this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel5.SizeF = new System.Drawing.SizeF(85.89749F, 13.00001F);
    this.xrLabel5.StylePriority.UseBorders = false;
    this.xrLabel5.StylePriority.UseFont = false;
    this.xrLabel5.Text = "Ocupación";
    // 
    // ocupacion
    // 
    this.ocupacion.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.ocupacion.CanGrow = false;
    this.ocupacion.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.ocupacion.LocationFloat = new DevExpress.Utils.PointFloat(279.7453F, 101.9045F);
    this.ocupacion.Name = "ocupacion";
    this.ocupacion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.ocupacion.SizeF = new System.Drawing.SizeF(231.5203F, 13.00001F);
    this.ocupacion.StylePriority.UseBorders = false;
    this.ocupacion.StylePriority.UseFont = false;
    this.ocupacion.Text = "\r\n";
    // 
    // xrLabel4
    // 
    this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrLabel4.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(512.2656F, 101.9045F);
    this.xrLabel4.Multiline = true;
    this.xrLabel4.Name = "xrLabel4";
    this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel4.SizeF = new System.Drawing.SizeF(75.0885F, 13F);
    this.xrLabel4.StylePriority.UseBorders = false;
    this.xrLabel4.StylePriority.UseFont = false;
    this.xrLabel4.Text = "Escolaridad";
    // 
    // xnombre
    // 
    this.xnombre.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xnombre.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xnombre.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 19.15454F);
    this.xnombre.Name = "xnombre";
    this.xnombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xnombre.SizeF = new System.Drawing.SizeF(52.89752F, 14F);
    this.xnombre.StylePriority.UseBorders = false;
    this.xnombre.StylePriority.UseFont = false;
    this.xnombre.Text = "Nombre";
    // 
    // xnombre1
    // 
    this.xnombre1.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xnombre1.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xnombre1.LocationFloat = new DevExpress.Utils.PointFloat(241.3975F, 19.1546F);
    this.xnombre1.Name = "xnombre1";
    this.xnombre1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xnombre1.SizeF = new System.Drawing.SizeF(317.3957F, 14F);
    this.xnombre1.StylePriority.UseBorders = false;
    this.xnombre1.StylePriority.UseFont = false;
    // 
    // Titulo
    // 
    this.Titulo.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.Titulo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
    this.Titulo.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 1.999999F);
    this.Titulo.Name = "Titulo";
    this.Titulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.Titulo.SizeF = new System.Drawing.SizeF(600.1041F, 16F);
    this.Titulo.StylePriority.UseBorders = false;
    this.Titulo.StylePriority.UseFont = false;
    this.Titulo.StylePriority.UseTextAlignment = false;
    this.Titulo.Text = "Nombre";
    this.Titulo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
    // 
    // acompanante
    // 
    this.acompanante.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.acompanante.CanGrow = false;
    this.acompanante.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.acompanante.LocationFloat = new DevExpress.Utils.PointFloat(276.198F, 133.6498F);
    this.acompanante.Name = "acompanante";
    this.acompanante.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.acompanante.SizeF = new System.Drawing.SizeF(186.1911F, 12.99997F);
    this.acompanante.StylePriority.UseBorders = false;
    this.acompanante.StylePriority.UseFont = false;
    this.acompanante.Text = "\r\n";
    // 
    // xrLabel12
    // 
    this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrLabel12.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(188.198F, 133.6498F);
    this.xrLabel12.Multiline = true;
    this.xrLabel12.Name = "xrLabel12";
    this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel12.SizeF = new System.Drawing.SizeF(87F, 12.99999F);
    this.xrLabel12.StylePriority.UseBorders = false;
    this.xrLabel12.StylePriority.UseFont = false;
    this.xrLabel12.Text = "Acompañante";
    // 
    // xrLabel8
    // 
    this.xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrLabel8.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(462.389F, 133.6498F);
    this.xrLabel8.Multiline = true;
    this.xrLabel8.Name = "xrLabel8";
    this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel8.SizeF = new System.Drawing.SizeF(63.21878F, 12.99999F);
    this.xrLabel8.StylePriority.UseBorders = false;
    this.xrLabel8.StylePriority.UseFont = false;
    this.xrLabel8.Text = "Teléfono";
    // 
    // telacompanante
    // 
    this.telacompanante.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.telacompanante.CanGrow = false;
    this.telacompanante.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.telacompanante.LocationFloat = new DevExpress.Utils.PointFloat(526.6078F, 133.6498F);
    this.telacompanante.Name = "telacompanante";
    this.telacompanante.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.telacompanante.SizeF = new System.Drawing.SizeF(81.91187F, 13.00002F);
    this.telacompanante.StylePriority.UseBorders = false;
    this.telacompanante.StylePriority.UseFont = false;
    this.telacompanante.Text = "\r\n";
    // 
    // xrLabel3
    // 
    this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrLabel3.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(608.5197F, 133.6498F);
    this.xrLabel3.Multiline = true;
    this.xrLabel3.Name = "xrLabel3";
    this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.xrLabel3.SizeF = new System.Drawing.SizeF(72F, 13F);
    this.xrLabel3.StylePriority.UseBorders = false;
    this.xrLabel3.StylePriority.UseFont = false;
    this.xrLabel3.Text = "Parentesco";
    // 
    // parentesco
    // 
    this.parentesco.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.parentesco.CanGrow = false;
    this.parentesco.Font = new System.Drawing.Font("Arial", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
    this.parentesco.LocationFloat = new DevExpress.Utils.PointFloat(681.5198F, 133.6497F);
    this.parentesco.Name = "parentesco";
    this.parentesco.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
    this.parentesco.SizeF = new System.Drawing.SizeF(106.0842F, 13F);
    this.parentesco.StylePriority.UseBorders = false;
    this.parentesco.StylePriority.UseFont = false;
    this.parentesco.Text = "\r\n";
    // 
    // xrPictureBox2
    // 
    this.xrPictureBox2.Borders = DevExpress.XtraPrinting.BorderSide.None;
    this.xrPictureBox2.BorderWidth = 0F;
    this.xrPictureBox2.ImageUrl = "~/Images/Reportes/LogoReporte.png";
    this.xrPictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(5.999994F, 8.999983F);
    this.xrPictureBox2.Name = "xrPictureBox2";
    this.xrPictureBox2.SizeF = new System.Drawing.SizeF(176.6667F, 154.1778F);
    this.xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
    this.xrPictureBox2.StylePriority.UseBorders = false;
    this.xrPictureBox2.StylePriority.UseBorderWidth = false;
    this.xrPictureBox2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPictureBox2_BeforePrint);
    // 
    // ReporteDiseño1
    // 
    this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportFooter,
            this.PageHeader});
    this.Margins = new System.Drawing.Printing.Margins(26, 22, 2, 39);
    this.Version = "17.1";
    this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Reporte_BeforePrint);
    ((System.ComponentModel.ISupportInitialize)(this.RichEncabezado)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

  }

  #endregion

}
}
