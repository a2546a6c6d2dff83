namespace SelveTo.Historia {
    
    
    public partial class WFRips {
        
        /// <summary>
        /// PopupControlRips control.
        /// </summary>
        protected global::DevExpress.Web.ASPxPopupControl PopupControlRips;
        
        /// <summary>
        /// ASPxLabel1 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

        /// <summary>
        /// ASPxLabel2 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;

        /// <summary>
        /// ASPxLabel3 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
        
        /// <summary>
        /// ASPxLabel4 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel4;
        
        /// <summary>
        /// ASPxLabel5 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel5;

        /// <summary>
        /// ASPxLabel6 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel6;
        
        /// <summary>
        /// ASPxLabel7 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel7;

        /// <summary>
        /// ASPxLabel8 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel8;

        /// <summary>
        /// ASPxLabel9 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel9;
        
        /// <summary>
        /// ASPxLabel10 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel10;
        
        /// <summary>
        /// ASPxLabel11 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel ASPxLabel11;

        /// <summary>
        /// PopFecha control.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox PopFecha;

        /// <summary>
        /// PopHora control.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox PopHora;

        /// <summary>
        /// Autorizacion control.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox Autorizacion;
        
        /// <summary>
        /// Servicio control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridLookup Servicio;
        
        /// <summary>
        /// Finalidad control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridLookup Finalidad;

        /// <summary>
        /// CausaExt control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridLookup CausaExt;

        /// <summary>
        /// tipoDiagnostico control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridLookup tipoDiagnostico;

        /// <summary>
        /// Diagnostico control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico;
        
        /// <summary>
        /// Diagnostico1 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico1;
        
        /// <summary>
        /// Diagnostico2 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico2;

        /// <summary>
        /// Diagnostico3 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridLookup Diagnostico3;

        /// <summary>
        /// Gestante control.
        /// </summary>
        protected global::DevExpress.Web.ASPxComboBox Gestante;

        /// <summary>
        /// DurLactancia control.
        /// </summary>
        protected global::DevExpress.Web.ASPxComboBox DurLactancia;

        /// <summary>
        /// DurLactExclusiva control.
        /// </summary>
        protected global::DevExpress.Web.ASPxComboBox DurLactExclusiva;

        /// <summary>
        /// AlimentaComplementaria control.
        /// </summary>
        protected global::DevExpress.Web.ASPxComboBox AlimentaComplementaria;

        /// <summary>
        /// VictViolencia control.
        /// </summary>
        protected global::DevExpress.Web.ASPxComboBox VictViolencia;

        /// <summary>
        /// Etnia control.
        /// </summary>
        protected global::DevExpress.Web.ASPxComboBox Etnia;

        /// <summary>
        /// FactAsociada control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel FactAsociada;

        /// <summary>
        /// FecCreacion control.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox FecCreacion;

        /// <summary>
        /// HoraCreacion control.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox HoraCreacion;

        /// <summary>
        /// ValorConsulta control.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox ValorConsulta;

        /// <summary>
        /// ValorCuotaMod control.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox ValorCuotaMod;

        /// <summary>
        /// ValorNetoPagar control.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox ValorNetoPagar;

        /// <summary>
        /// DigitadoPor control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel DigitadoPor;

        /// <summary>
        /// FecTerminacion control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel FecTerminacion;

        /// <summary>
        /// Diligenciado control.
        /// </summary>
        protected global::DevExpress.Web.ASPxCheckBox Diligenciado;

        /// <summary>
        /// ImporFactura control.
        /// </summary>
        protected global::DevExpress.Web.ASPxCheckBox ImporFactura;
        
        /// <summary>
        /// ValidationSummary2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary2;
        
        /// <summary>
        /// Button2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button Button2;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label1;
        
        /// <summary>
        /// FBDataSource1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource1;
        
        /// <summary>
        /// FBDataSource2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource2;
        
        /// <summary>
        /// FBDataSource3 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.SqlDataSource FBDataSource3;
    }
}
