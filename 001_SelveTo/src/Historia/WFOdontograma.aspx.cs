#region directivas de espacio de nombres
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using ClassLibraryZALTEMEX;
using System.Data;
using DevExpress.Web;
using System.Web.Script.Serialization;
using DevExpress.Data;
using FirebirdSql.Data;
using FirebirdSql.Data.FirebirdClient;
#endregion

namespace SelveTo.Historia
{
    public partial class WFOdontograma : System.Web.UI.Page
    {
        #region inicio
        //Principal
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();

            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }
                vtipohistoid = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];

                if (Request.QueryString["getid"] != null && Request.QueryString["getid"] != "")
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
            }  
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Titulo.Text = "ODONTOGRAMA";
            FBNovedad.ConnectionString = Convert.ToString(Session["TNSBD_Conexion"]);
            FBNovedad.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBNovedad.SelectCommand = "SELECT NOVEDADID,DESCRIPCION FROM NOVEDADODONTO";


            if (!Page.IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();

                this.Page.Title = "Portal ZALTEMEX - Odontograma";

                //Validar Ingreso a Ruta Directa
                TNSBD.validaingresoxruta(vIdPaciente, vtipohistoid);

                if (VHistoriaid == "N")
                {
                    FLGrid.Visible = false;
                    DeshabilitarOdontograma();
                    CargarDientes();
                }
                else
                {
                    FLGrid.Visible = true;
                    FLMotivo.Visible = false;
                    HabilitarOdontograma();
                    CargarDientes();
                    ActualizarGrid();
                }
            }
            else
            {
                if (vmaster != "1")
                {
                    MainSalud master2 = (MainSalud)Master;
                    master2.IDusuario = vIdPaciente;
                    master2.Contratoid = vContaid;
                }
                else
                {
                    Editar master2 = (Editar)Master;
                    master2.IDusuario = vIdPaciente;
                    master2.Contratoid = vContaid;
                }
            }

            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBOdonto.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBOdonto.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  " +
                ",IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), " +
                "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC), " +
                "    IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                "        EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), " +
                "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 )," +
                "EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD " +
                ",U.FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                "iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " +
                ",E.NOMBRE NOMENT " +
                " FROM USUAHOSP U, ENTIDAD E WHERE U.ENTID=E.ENTID AND U.USUAHOSID='" + EscaparSql(vIdPaciente) + "'";

            if (!Page.IsPostBack)
            {
                GVHistoclinica.DataBind();
            }

            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
         
        }
        #endregion

        #region Metodos

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            UPOdontograma.Unload += new EventHandler(UpdatePanel_Unload);
        }

        private void UpdatePanel_Unload(object sender, EventArgs e)
        {
            RegisterUpdatePanel(sender as UpdatePanel);
        }
        public void RegisterUpdatePanel(UpdatePanel panel)
        {
            foreach (var updatePanel in typeof(ScriptManager).GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                if (updatePanel.Name.Equals("System.Web.UI.IScriptManagerInternal.RegisterUpdatePanel"))
                    updatePanel.Invoke(ScriptManager.GetCurrent(this.Page), new object[] { UPOdontograma });
        }

        private static string EscaparSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        public List<Odontograma> GetDientes()
        {
            if (vIdPaciente != null)
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                List<Odontograma> Dientes = new List<Odontograma>();
                Dientes.Clear();
                Odontograma odonto;
                string quiensoy = "";
                DataTable dt = TNSBD.ZALTEMEX_QTConsulta("SELECT distinct h.historiaid, O.DIENTE,O.SUPERFICIE,N.CODIGO,N.IMAGEN, N.DESCRIPCION " +
                    "FROM ODONTOGRAMA O INNER JOIN NOVEDADODONTO N ON(O.NOVEDADID=N.NOVEDADID) " +
                    " INNER join histoclinica h ON(O.historiaid=H.historiaid) " +
                    " WHERE H.usuahosid='" + EscaparSql(vIdPaciente) + "'  order by  h.historiaid desc");
                foreach (DataRow row in dt.Rows)
                {
                    odonto = new Odontograma();
                    foreach (DataColumn col in dt.Columns)
                    {
                        odonto.diente = row["DIENTE"].ToString();
                        odonto.Novedad = row["CODIGO"].ToString();
                        odonto.Superficie = row["SUPERFICIE"].ToString();
                        odonto.Imagen = row["IMAGEN"].ToString();
                        odonto.Descripcion = row["DESCRIPCION"].ToString().Trim();
                    }
                    if (!comparar(Dientes, row["DIENTE"].ToString(), row["SUPERFICIE"].ToString(), row["DESCRIPCION"].ToString().Trim()))
                    {
                        Dientes.Add(odonto);
                        quiensoy = quiensoy + odonto.diente + " - " + odonto.Novedad + " - " + odonto.Superficie + " - " + odonto.Imagen + " - " + odonto.Descripcion;
                    }
                }
                return Dientes;
            }
            else
            {
                return null;
            }
        }

        public static bool comparar(List<Odontograma> com, string vdiente, string vsuperficie, string descrip)
        {
            foreach (Odontograma o in com)
            {
                if (o.diente == vdiente && o.Superficie == vsuperficie)
                {
                    if (descrip == "Diente con Corona" ||
                                        descrip == "Diente Fracturado" ||
                                         descrip == "Diente Rotado" ||
                                         descrip == "Diente con destruccion Coronal completa" ||
                                         descrip == "Endodoncia a Realizar" ||
                                         descrip == "Corona Desaptada" ||
                                         descrip == "Endodoncia Realizada" ||
                                         descrip == "Extraccion Indicada" ||
                                         descrip == "Sin Erupcionar/Faltante" ||
                                         descrip == "Dientes Faltantes"
                                         || descrip == "Diente Sano" || descrip == "Corona Adaptada / Acero")
                        return false;
                    else
                        return true;
                }
            }
            return false;
        }

        #endregion
        #region eventos

        //Metodos
        public void PopupMenu_ItemClick(object source, MenuItemEventArgs e)
        {
            string diente, superficie, DZ, Nnovedad = "", nombre_novedad = "";



            diente = HttpContext.Current.Session["clicked_btn"].ToString().Substring(1, 2);
            superficie = HttpContext.Current.Session["clicked_btn"].ToString().Substring(3, 1);
            DZ = "DZ" + diente + HttpContext.Current.Session["clicked_btn"].ToString().Substring(3);

            ASPxDockZone DzDiente = FindControlRecursive(this.Page, DZ) as ASPxDockZone; //buscar objeto

            nombre_novedad = e.Item.Name;

            nombre_novedad = GetNombreNovedad(nombre_novedad).Trim();

            foreach (DataRow r in TNSBD.ZALTEMEX_QTConsulta("SELECT NOVEDADID FROM NOVEDADODONTO WHERE DESCRIPCION = '" + nombre_novedad + "' ORDER BY NOVEDADID").Rows)
            {
                Nnovedad = r["NOVEDADID"].ToString();
            }

            if (TNSBD.ZALTEMEX_QComando("INSERT INTO ODONTOGRAMA(HISTORIAID,DIENTE,SUPERFICIE,OBSERVACIONES,NOVEDADID,HORA) VALUES ('" + EscaparSql(VHistoriaid) + "','" + EscaparSql(diente) + "','" + EscaparSql(superficie) + "',''," + Nnovedad + ", '" + DateTime.Now.ToString("HH:mm") + "')") > 0)
            {
                switch (e.Item.Name)
                {
                    case "Caries":
                        DzDiente.BackgroundImage.ImageUrl = "../Images/Odontograma/Caries.png";
                        ActualizarGrid();
                        break;
                    case "ExtraccionIndicada":
                        DibujarNovedadDienteCompleto(diente, "ExtraccionIndicada");
                        break;
                    case "CoronaAdaptada":
                        DibujarNovedadDienteCompleto(diente, "CoronaAdaptada");
                        break;
                    case "CoronaDesaptada":
                        DibujarNovedadDienteCompleto(diente, "CoronaDesaptada");
                        break;
                    case "Desgastado":
                        DzDiente.BackgroundImage.ImageUrl = "../Images/Odontograma/Desgastado.png";
                        ActualizarGrid();
                        break;
                    case "DienteRotado":
                        DibujarNovedadDienteCompleto(diente, "DienteRotado");
                        break;
                    case "EndodonciaARealizar":
                        DibujarNovedadDienteCompleto(diente, "Endodoncia");
                        break;
                    case "EndodonciaRealizada":
                        DibujarNovedadDienteCompleto(diente, "EndodonciaR");
                        break;
                    case "DestruccionCoronalCompleta":
                        DibujarNovedadDienteCompleto(diente, "DesCoronalCompleta");
                        break;
                    case "DienteFracturado":
                        DibujarNovedadDienteCompleto(diente, "Fracturado");
                        break;
                    case "Nucleo":
                        DzDiente.BackgroundImage.ImageUrl = "../Images/Odontograma/Nucleo.png";
                        ActualizarGrid();
                        break;
                    case "ObturacionConResina":
                        DzDiente.BackgroundImage.ImageUrl = "../Images/Odontograma/OpturaResina.png";
                        ActualizarGrid();
                        break;
                    case "ObturacionConAmalgama":
                        DzDiente.BackgroundImage.ImageUrl = "../Images/Odontograma/OpturaAmalgama.png";
                        ActualizarGrid();
                        break;
                    case "SuperficieSellada":
                        DzDiente.BackgroundImage.ImageUrl = "../Images/Odontograma/Ssellada.png";
                        ActualizarGrid();
                        break;
                    case "SellanteIndicado":
                        DzDiente.BackgroundImage.ImageUrl = "../Images/Odontograma/SellanteI.png";
                        ActualizarGrid();
                        break;
                    case "Sano":
                        DibujarNovedadDienteCompleto(diente, "Sano");
                        break;
                    case "Ausente":
                        DibujarNovedadDienteCompleto(diente, "Ausente");
                        break;
                    case "SinErupcionarFaltante":
                        DibujarNovedadDienteCompleto(diente, "Faltante");
                        break;
                    case "Sellante":
                        DzDiente.BackgroundImage.ImageUrl = "../Images/Odontograma/Sellante.png";
                        ActualizarGrid();
                        break;
                    case "RetraccionGingival":
                        DzDiente.BackgroundImage.ImageUrl = "../Images/Odontograma/Retraccion.png";
                        ActualizarGrid();
                        break;
                }
            }
            UPOdontograma.Update();
        }





        private void CargarDientes()
        {
            LimpiarOdontograma();
            string superficie = "";
            List<String> HistoListaDientes = new List<String>();
            HistoListaDientes.Clear();

            foreach (Odontograma o in GetDientes())
            {
                if (o.Superficie == "V") { superficie = "Vestibular"; }
                else if (o.Superficie == "D") { superficie = "Distal"; }
                else if (o.Superficie == "M") { superficie = "Mesial"; }
                else if (o.Superficie == "O") { superficie = "Oclusal"; }
                else if (o.Superficie == "P") { superficie = "Palatino"; }

                if (HistoListaDientes.Contains(o.diente) == false)
                {
                    if (o.Descripcion == "Extraccion Indicada" ||
                                        o.Descripcion == "Corona Adaptada / Acero" ||
                                        o.Descripcion == "Corona Desaptada" ||
                                        o.Descripcion == "Diente Fracturado" ||
                                        o.Descripcion == "Diente Rotado" ||
                                        o.Descripcion == "Diente Sano" ||
                                        o.Descripcion == "Diente con Corona" ||
                                        o.Descripcion == "Diente con destruccion Coronal completa" ||
                                        o.Descripcion == "Dientes Faltantes" ||
                                        o.Descripcion == "Endodoncia Realizada" ||
                                        o.Descripcion == "Endodoncia a Realizar" ||
                                        o.Descripcion == "Sin Erupcionar/Faltante")
                    {
                        int pImageUrl = o.Imagen.Length - 22 - 4;   //restamos el directorio de la imagen 
                        DibujarNovedadDienteCompleto(o.diente, o.Imagen.Substring(22, pImageUrl));
                        HistoListaDientes.Add(o.diente);

                    }
                    else
                    {
                        string DZ = "DZ" + o.diente + superficie; //asignar texto al docking zone
                        ASPxDockZone DzDiente = FindControlRecursive(this.Page, DZ) as ASPxDockZone; //buscar objeto
                        DzDiente.BackgroundImage.ImageUrl = o.Imagen;  //asignar url de la imagen
                    }
                }
            }
        }

        private string GetNombreNovedad(String nombreNovedad)
        {

            switch (nombreNovedad)
            {
                case "Caries":
                    return "Caries";
                case "ObturacionConAmalgama":
                    return "Diente Obturado con amalgama";
                case "Nucleo":
                    return "Nucleo";
                case "Sano":
                    return "Diente Sano";
                case "Ausente":
                    return "Dientes Faltantes";
                case "CoronaAdaptada":
                    return "Diente con Corona";
                case "DienteFracturado":
                    return "Diente Fracturado";
                case "Desgastado":
                    return "Dientes con Facetas de Desgaste";
                case "ObturacionConResina":
                    return "Diente Obturado con Resina";
                case "DienteRotado":
                    return "Diente Rotado";
                case "DestruccionCoronalCompleta":
                    return "Diente con destruccion Coronal completa";
                case "EndodonciaARealizar":
                    return "Endodoncia a Realizar";
                case "SuperficieSellada":
                    return "Superficie Sellada";
                case "CoronaDesaptada":
                    return "Corona Desaptada";
                case "SellanteIndicado":
                    return "Sellante Indicado";
                case "EndodonciaRealizada":
                    return "Endodoncia Realizada";
                case "ExtraccionIndicada":
                    return "Extraccion Indicada";
                case "SinErupcionarFaltante":
                    return "Sin Erupcionar/Faltante";
                case "Sellante":
                    return "Sellante";
                case "RetraccionGingival":
                    return "Retraccion Gingival";
                default:
                    return "";
            }
        }
        #endregion

        #region eventos Odontograma
        protected void AgregaNovedad_Click(object sender, EventArgs e)
        {
            string psql = "";
            string pSql1 = "";

            FbConnection myConnection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            myConnection.Open();
            FbTransaction transaction = myConnection.BeginTransaction();
            try
            {
                psql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,MOTIVOCONSULTA,TITULOPLANTILLA)" +
                        "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@MOTIVOCONSULTA,@TITULOPLANTILLA )";

                using (FbCommand mycommand = new FbCommand())
                {
                    mycommand.Connection = myConnection;
                    mycommand.Transaction = transaction;
                    CrudCommandMaster(mycommand);
                    mycommand.CommandText = psql;
                    mycommand.ExecuteNonQuery();

                    pSql1 = "SELECT max(historiaid) histoid,FECHA,HORA  " +
                            "from histoclinica where  usuahosid='" + EscaparSql(vIdPaciente) + "' and fecha='" + vfecha.ToString("MM/dd/yyyy") +
                                "' and hora='" + vhora.ToString("HH:mm") +
                                "'  group by 2,3";
                    mycommand.CommandText = pSql1;
                    FbDataReader myReader = mycommand.ExecuteReader();

                    if (myReader.HasRows == true)
                        if (myReader.Read())
                        {
                            VHistoriaid = myReader["histoid"].ToString();
                        }
                }
                transaction.Commit();
                FLMotivo.Visible = false;
                HabilitarOdontograma();

                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);

                
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());

                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);

                return;
            }
            finally
            {
                transaction.Dispose();
                myConnection.Close();
                myConnection.Dispose();
            }

            url = Request.Url.ToString();
            url = url.Replace("campo=N", "campo=A");
            url = url.Replace("histoid=N", "histoid=" + VHistoriaid);
            ScriptManager.RegisterStartupScript(this, typeof(Page), "redirOdonto", "<script type='text/javascript'> window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>", false);
        }

        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;

            int tipohistoid = 120; //Odontograma

            Vcomand.Parameters.Clear();

            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", vfecha);
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", "");
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", fecnaci.Text);
            Vcomand.Parameters.Add("PETIPOIDENT", identipo.Text);
            Vcomand.Parameters.Add("PENUMIDENTIDAD", numerodoc.Text);
            Vcomand.Parameters.Add("PEENTIDAD", entidad.Text);
            Vcomand.Parameters.Add("PETIPOAFILIADO", tipoafilia.Text);
            Vcomand.Parameters.Add("PETIPOUSUARIO", tipousua.Text);
            Vcomand.Parameters.Add("PEDIRECCION", direccion.Text);
            Vcomand.Parameters.Add("PECIUDAD", ciudad.Text);
            Vcomand.Parameters.Add("PETELEFONOS", telefono.Text);
            Vcomand.Parameters.Add("PEPROFID", vprofid);
            Vcomand.Parameters.Add("PECONTAID", vContaid);
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", tipohistoid);
            Vcomand.Parameters.Add("MOTIVOCONSULTA", motivo.Text);
           
             Vcomand.Parameters.Add("TITULOPLANTILLA", "ODONTOGRAMA GRAFICO" );

        }

        #endregion

        #region SqlDataSource
       

        protected void FBOdonto_Selecting1(object sender, SqlDataSourceSelectingEventArgs e)
        {            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
            }
            else
                e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }
        protected void FBOdonto_Inserting1(object sender, SqlDataSourceCommandEventArgs e)
        {
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }

        protected void FBOdonto_Updating(object sender, SqlDataSourceCommandEventArgs e)
        {
        }

        protected void FBOdonto_Deleting(object sender, SqlDataSourceCommandEventArgs e)
        {
        }
        protected void FBOdonto_Selected(object sender, SqlDataSourceStatusEventArgs e)
        {
            UPOdontograma.Update();
        }
        protected void FBOdonto_Inserted(object sender, SqlDataSourceStatusEventArgs e)
        {
            UPOdontograma.Update();
        }
        protected void FBOdonto_Updated(object sender, SqlDataSourceStatusEventArgs e)
        {
            UPOdontograma.Update();
        }
        protected void FBOdonto_Deleted(object sender, SqlDataSourceStatusEventArgs e)
        {
            UPOdontograma.Update();
        }

        #endregion
    }
}
