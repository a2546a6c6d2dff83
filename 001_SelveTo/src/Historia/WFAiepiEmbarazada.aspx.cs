using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;
using DevExpress.Web;
using DevExpress.Web.Office;

namespace SelveTo.Historia
{
    public partial class WFAiepiEmbarazada : System.Web.UI.Page
    {
        #region Variables Globales

        string VHistoriaid;
        string vTipohistoId;
        string vmaster;
        string vNumPS;
        string vIdPaciente = "1";
        DateTime vfecha;
        string vContaid;

        #endregion


        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();

            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];

                if (vmaster == "1")
                    MasterPageFile = "~/Editar.Master";
                else
                    MasterPageFile = "~/MainSalud.Master";

                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                    vIdPaciente = Request.QueryString["getid"];

                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
                else
                {
                    vContaid = "null";
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else if (vmaster != "1")
            {
                MainSalud vmain = (MainSalud)Master;
                vmain.IDusuario = vIdPaciente;
                vmain.Contratoid = vContaid;
            }
            else
            {
                Editar vmain = (Editar)Master;
                vmain.IDusuario = vIdPaciente;
                vmain.Contratoid = vContaid;
            }

            FBDataSourceDiag1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSourceDiag1.ProviderName = "FirebirdSql.Data.FirebirdClient";

            if (VHistoriaid != "N")
            {
                if (!IsPostBack)
                {
                    BtnImprimirAE.Visible = true;
                    BtnGuardarAE.Visible = false;
                    Aiepi c = new Aiepi();
               
                    BtnActualizarAE.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(c.vfechaaux, c.impreso);
                }
            }
            else
            {

                if (!IsPostBack)
                {
                    BtnActualizarAE.Visible = false;
                    BtnImprimirAE.Visible = false;
                    BtnGuardarAE.Visible = true;

                    vfecha = DateTime.Now;

                    DataTable dt = TNSBD.ZALTEMEX_QTConsulta(" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,E.NOMBRE NOMENT, O.DESCRIPCION OCUPACION,U.ESCOLARIDAD  FROM USUAHOSP U INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) WHERE U.USUAHOSID='" + vIdPaciente.Replace("'", "''") + "'", TNSBD.ZALTEMEX_GetSetConexionString());
                    vfecha = DateTime.Today;

                }
            }
            ArrayList arrayList = (System.Collections.ArrayList)Cache["Responsable" + vIdPaciente];
            if (arrayList != null && arrayList.Count > 0)
            {
                vNumPS = (string)arrayList[3];
            }
        }
        protected void BtnGuardarAE_Click(object sender, EventArgs e)
        {

        }
        protected void BtnActualizarAE_Click(object sender, EventArgs e)
        {

        }
        protected void BtnImprimirAE_Click(object sender, EventArgs e)
        {

        }
    }
}
