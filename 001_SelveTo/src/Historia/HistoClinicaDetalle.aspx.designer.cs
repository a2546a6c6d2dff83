namespace SelveTo.Historia
{
    public partial class HistoClinicaDetalle
    {
        protected global::DevExpress.Web.ASPxSplitter SplitHistoDet;
        protected global::DevExpress.Web.ASPxGridView GVHistoCliDetalle;
        protected global::DevExpress.Web.ASPxPopupMenu PopupMenu;
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        protected global::DevExpress.Web.ASPxPopupControl PopFramingham;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected global::DevExpress.Web.ASPxTextBox TxProcedimiento;
        protected global::DevExpress.Web.ASPxButton ASPxButton1;
        protected global::DevExpress.Web.ASPxPopupControl PopEvolucion;
        protected global::DevExpress.Web.ASPxTextBox EvolHistoid;
        protected global::DevExpress.Web.ASPxButton Evolucionar;
        protected global::DevExpress.Web.ASPxButton HistoEvolucionar;
        protected global::DevExpress.Web.ASPxButton ImpEvoluciones;
        protected global::DevExpress.Web.ASPxPopupControl PopImpEvolucionFechas;
        protected global::DevExpress.Web.ASPxTextBox EvolHistoidFec;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit3;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit4;
        protected global::DevExpress.Web.ASPxButton ASPxButton2;
    }
}
