/*
 * Stores one exam record as settable properties and writes or reads it in the EXAMENCOLP table of
 * a Firebird database. Callers fill the properties, through the long constructor or the setters,
 * and then call the insert, update or delete method. Each of these opens its own connection and
 * transaction and builds one SQL statement by joining property values through CreateText,
 * CreateNumber, CreateData and CreateDate. The outcome is reported as a message in the ASP.NET
 * session key "ErrorTNSBD", not by a return value. The two read methods return DataTables through
 * the shared query helper, using the same connection string.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo
{
    /// <summary>
    /// Property names do not always match column names: numidentidad goes to DOCUMENTO, contaid to
    /// CONTRATOID, desiduosisemb to DESIDUOSEMB, zonastranscong to ZONATRANSCONG, anomalias to
    /// ANOMALIACONG, anomaliaspost to ANOMALIAPOST, numbiopsia2 to NUMBIOPSIAS2 and observacion to
    /// OBSERVACIONES.
    /// </summary>
    public class Colposcopia
    {
        #region Propiedades

        /// <summary>
        /// Not set by the constructor; InsertaColposcopia fills it with the id read back after a
        /// successful insert. The update and delete methods take their own examenid parameter,
        /// which hides this property inside them.
        /// </summary>
        public string examenid { get; set; }
        public string consecutivo { get; set; }
        public string usuahosid { get; set; }
        /// <summary>
        /// Written to FECHA as a quoted MM/dd/yyyy string without going through CreateDate, so an
        /// unset value is written as the year-one default rather than NULL.
        /// </summary>
        public DateTime fecha { get; set; }
        /// <summary>
        /// Only the hour and minute, formatted HH:mm, are written to HORA.
        /// </summary>
        public DateTime hora { get; set; }
        public string edad { get; set; }
        public string profid { get; set; }
        public string estadocivil { get; set; }
        public string contaid { get; set; }
        public string nombre { get; set; }
        public string genero { get; set; }
        /// <summary>
        /// Like the other DateTime properties passed through CreateDate, an unset value
        /// (DateTime.MinValue) is written as SQL NULL.
        /// </summary>
        public DateTime fechanac { get; set; }
        public string tipoident { get; set; }
        public string numidentidad { get; set; }
        public string entidad { get; set; }
        public string sedeatencion { get; set; }
        public string direccion { get; set; }
        public string telefono { get; set; }
        public string fur { get; set; }
        public DateTime fechafur { get; set; }
        public string ciclosfur { get; set; }
        public string citanterior { get; set; }
        public DateTime fechacitanterior { get; set; }
        public string rescitanterior { get; set; }
        public string anticact { get; set; }
        public string pc { get; set; }
        public string cs { get; set; }
        public string pp { get; set; }
        public string g { get; set; }
        public string p { get; set; }
        public string a { get; set; }
        public string c { get; set; }
        public string fup { get; set; }
        public DateTime crio { get; set; }
        public string colpo { get; set; }
        public string visunion { get; set; }
        public string tipzontrans { get; set; }
        public string epiescorig { get; set; }
        public string epicolumnar { get; set; }
        public string quistesnab { get; set; }
        public string aberturasglandu { get; set; }
        public string desiduosisemb { get; set; }
        public string ubiclesion { get; set; }
        public string numcuadrante { get; set; }
        public string tamlesion { get; set; }
        public string epitacetodelgado { get; set; }
        public string bordeirreg { get; set; }
        public string mosaifino { get; set; }
        public string puntifino { get; set; }
        public string epitacetodenso { get; set; }
        public string aparicrapepit { get; set; }
        public string orifglandabiertos { get; set; }
        public string mosaicogrueso { get; set; }
        public string puntgrueso { get; set; }
        public string signoslimborde { get; set; }
        public string signoscresta { get; set; }
        public string leucoplasia { get; set; }
        public string erosion { get; set; }
        public string testschiller { get; set; }
        public string vasosatip { get; set; }
        public string vasosdelg { get; set; }
        public string supirreg { get; set; }
        public string lesionexo { get; set; }
        public string necrosis { get; set; }
        public string ulceracion { get; set; }
        public string tumoracion { get; set; }
        public string zonastranscong { get; set; }
        public string condiloma { get; set; }
        public string polipoexo { get; set; }
        public string polipoendo { get; set; }
        public string inflamacion { get; set; }
        public string estenosis { get; set; }
        public string anomalias { get; set; }
        public string anomaliaspost { get; set; }
        public string endometriosis { get; set; }
        public string hallazsugestivos { get; set; }
        public string impresion { get; set; }
        public string impotro { get; set; }
        public string reqbiopsia { get; set; }
        public string biopsiaexocerv { get; set; }
        public string numbiopsias { get; set; }
        public string localizabiopsia { get; set; }
        public string biopsiaendo { get; set; }
        public string numbiopsia2 { get; set; }
        public string localizabiopsia2 { get; set; }
        public string observacion { get; set; }

        #endregion

        #region Constructores

        /// <summary>
        /// Copies each parameter into the property of the same stem; examenid is not among them.
        /// Some parameter names shift by one letter: ppc goes to pc, ppp to pp, pp to p, pc to c
        /// and pnumbiopsias2 to numbiopsia2.
        /// </summary>
        public Colposcopia(string pconsecutivo, string pusuahosid, DateTime pfecha, DateTime phora, string pedad, string pprofid, string pestadocivil, string pcontaid, string pnombre, string pgenero, DateTime pfechanac, string ptipoident, string pnumidentidad,
            string pentidad, string psedeatencion, string pdireccion, string ptelefono, string pfur, DateTime pfechafur, string pciclosfur, string pcitanterior, DateTime pfechacitanterior, string prescitanterior, string panticact, string ppc, string pcs,
            string ppp, string pg, string pp, string pa, string pc, string pfup, DateTime pcrio, string pcolpo, string pvisunion, string ptipzontrans, string pepiescorig, string pepicolumnar, string pquistesnab, string paberturasglandu, string pdesiduosisemb,
            string pubiclesion, string pnumcuadrante, string ptamlesion, string pepitacetodelgado, string pbordeirreg, string pmosaifino, string ppuntifino, string pepitacetodenso, string paparicrapepit, string porifglandabiertos, string pmosaicogrueso,
            string ppuntgrueso, string psignoslimborde, string psignoscresta, string pleucoplasia, string perosion, string ptestschiller, string pvasosatip, string pvasosdelg, string psupirreg, string plesionexo, string pnecrosis, string pulceracion,
            string ptumoracion, string pzonastranscong, string pcondiloma, string ppolipoexo, string ppolipoendo, string pinflamacion, string pestenosis, string panomalias, string panomaliaspost, string pendometriosis, string phallazsugestivos, string pimpresion,
            string pimpotro, string preqbiopsia, string pbiopsiaexocerv, string pnumbiopsias, string plocalizabiopsia, string pbiopsiaendo, string pnumbiopsias2, string plocalizabiopsia2, string pobservacion)
        {
            consecutivo = pconsecutivo;
            usuahosid = pusuahosid;
            fecha = pfecha;
            hora = phora;
            edad = pedad;
            contaid = pcontaid;
            profid = pprofid;
            estadocivil = pestadocivil;
            nombre = pnombre;
            genero = pgenero;
            fechanac = pfechanac;
            tipoident = ptipoident;
            numidentidad = pnumidentidad;
            entidad = pentidad;
            sedeatencion = psedeatencion;
            direccion = pdireccion;
            telefono = ptelefono;
            fur = pfur;
            fechafur = pfechafur;
            ciclosfur = pciclosfur;
            citanterior = pcitanterior;
            fechacitanterior = pfechacitanterior;
            rescitanterior = prescitanterior;
            anticact = panticact;
            // The this qualifier is required because a parameter named pc exists; without it the
            // line would assign the parameter to itself and leave the property unset.
            this.pc = ppc;
            cs = pcs;
            // Same reason as above: the parameter pp hides the property pp, which this assignment
            // targets.
            this.pp = ppp;
            g = pg;
            p = pp;
            a = pa;
            c = pc;
            fup = pfup;
            crio = pcrio;
            colpo = pcolpo;
            visunion = pvisunion;
            tipzontrans = ptipzontrans;
            epiescorig = pepiescorig;
            epicolumnar = pepicolumnar;
            quistesnab = pquistesnab;
            aberturasglandu = paberturasglandu;
            desiduosisemb = pdesiduosisemb;
            ubiclesion = pubiclesion;
            numcuadrante = pnumcuadrante;
            tamlesion = ptamlesion;
            epitacetodelgado = pepitacetodelgado;
            bordeirreg = pbordeirreg;
            mosaifino = pmosaifino;
            puntifino = ppuntifino;
            epitacetodenso = pepitacetodenso;
            aparicrapepit = paparicrapepit;
            orifglandabiertos = porifglandabiertos;
            mosaicogrueso = pmosaicogrueso;
            puntgrueso = ppuntgrueso;
            signoslimborde = psignoslimborde;
            signoscresta = psignoscresta;
            leucoplasia = pleucoplasia;
            erosion = perosion;
            testschiller = ptestschiller;
            vasosatip = pvasosatip;
            vasosdelg = pvasosdelg;
            supirreg = psupirreg;
            lesionexo = plesionexo;
            necrosis = pnecrosis;
            ulceracion = pulceracion;
            tumoracion = ptumoracion;
            zonastranscong = pzonastranscong;
            condiloma = pcondiloma;
            polipoexo = ppolipoexo;
            polipoendo = ppolipoendo;
            inflamacion = pinflamacion;
            estenosis = pestenosis;
            anomalias = panomalias;
            anomaliaspost = panomaliaspost;
            endometriosis = pendometriosis;
            hallazsugestivos = phallazsugestivos;
            impresion = pimpresion;
            impotro = pimpotro;
            reqbiopsia = preqbiopsia;
            biopsiaexocerv = pbiopsiaexocerv;
            numbiopsias = pnumbiopsias;
            localizabiopsia = plocalizabiopsia;
            biopsiaendo = pbiopsiaendo;
            numbiopsia2 = pnumbiopsias2;
            localizabiopsia2 = plocalizabiopsia2;
            observacion = pobservacion;
        }

        /// <summary>
        /// Leaves every string null and every DateTime at its default, which CreateDate writes as
        /// NULL.
        /// </summary>
        public Colposcopia() 
        {
        }

        #endregion
        #region ABM Colposcopia

        /// <summary>
        /// Rejects a duplicate consecutivo, inserts the row, reads its new id back inside the same
        /// transaction, and commits only if that id is non-empty.
        /// </summary>
        public void InsertaColposcopia()
        {
            string vLinea = "";
            string vInsert = "";
            // The connection is opened and the transaction begun before the try, so a failure here
            // reaches the caller as an exception instead of a session message.
            FbConnection vCon = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            vCon.Open();
            FbTransaction vTrans = vCon.BeginTransaction(IsolationLevel.Snapshot);
            try
            {
                // The existence check goes through the shared helper, which receives only the SQL
                // text and not this connection or transaction. An empty result means no row with
                // this consecutivo exists.
                vLinea = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT EXAMENCOLPID FROM EXAMENCOLP WHERE CONSECUTIVO='" + CreateText(this.consecutivo) + "'");
                if (vLinea != "")
                {
                    // The format string uses only {0}, so the trailing argument never appears in
                    // the stored message; the same holds for ex.ToString() in the catch blocks
                    // below.
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "El Registro ya Existe", "");
                    // Returning here still runs the finally block, which disposes the transaction
                    // without commit or rollback; nothing has been executed in it yet.
                    return;
                }
                // Column order must match value order exactly. Text values are wrapped in quotes
                // here and passed through CreateText, which doubles embedded quotes, so O'Neil
                // becomes 'O''Neil'. A null text becomes '' because concatenating null yields an
                // empty string. Numeric-like values go through CreateNumber or CreateData and
                // dates through CreateDate, which add their own quotes or emit NULL.
                vInsert = @"INSERT INTO EXAMENCOLP(CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,CONTRATOID,PROFID,ESTADOCIVIL,NOMBRE,GENERO,FECHANAC,TIPOIDENT,
DOCUMENTO,ENTIDAD,SEDEATENCION,DIRECCION,TELEFONO,FUR,FECHAFUR,CICLOSFUR,CITANTERIOR,FECHACITANTERIOR,RESCITANTERIOR,ANTICACT,PC,CS,PP,G,P,A,C,FUP,CRIO,
COLPO,VISUNION,TIPZONTRANS,EPIESCORIG,EPICOLUMNAR,QUISTESNAB,ABERTURASGLANDU,DESIDUOSEMB,UBICLESION,NUMCUADRANTE,TAMLESION,EPITACETODELGADO,BORDEIRREG,
MOSAIFINO,PUNTIFINO,EPITACETODENSO,APARICRAPEPIT,ORIFGLANDABIERTOS,MOSAICOGRUESO,PUNTGRUESO,SIGNOSLIMBORDE,SIGNOSCRESTA,LEUCOPLASIA,EROSION,
TESTSCHILLER,VASOSATIP,VASOSDELG,SUPIRREG,LESIONEXO,NECROSIS,ULCERACION,TUMORACION,ZONATRANSCONG,CONDILOMA,POLIPOEXO,POLIPOENDO,INFLAMACION,
ESTENOSIS,ANOMALIACONG,ANOMALIAPOST,ENDOMETRIOSIS,HALLAZSUGESTIVOS,IMPRESION,IMPOTRO,REQBIOPSIA,BIOPSIAEXOCERV,NUMBIOPSIAS,LOCALIZABIOPSIA,BIOPSIAENDO,
NUMBIOPSIAS2,LOCALIZABIOPSIA2,OBSERVACIONES)" +
"VALUES('" + CreateText(consecutivo) + "'," + CreateNumber(usuahosid) + ",'" + fecha.ToString("MM/dd/yyyy") + "','" + hora.ToString("HH:mm") + "'," + CreateNumber(edad) + "," +
CreateData(contaid) + "," + CreateData(profid) + ",'" + CreateText(estadocivil) + "','" + CreateText(nombre) + "','" + CreateText(genero) + "'," + CreateDate(fechanac) + ",'" + CreateText(tipoident) + "','" + CreateText(numidentidad) + "','" + CreateText(entidad) + "','" + CreateText(sedeatencion) + "','" + CreateText(direccion) + "','" + CreateText(telefono) + "','" + CreateText(fur) +
"'," + CreateDate(fechafur) + ",'" + CreateText(ciclosfur) + "','" + CreateText(citanterior) + "'," + CreateDate(fechacitanterior) + ",'" + CreateText(rescitanterior) + "','" + CreateText(anticact) + "'," + CreateData(pc) + "," + CreateData(cs) + "," + CreateData(pp) + "," + CreateData(g) + "," + CreateData(p) + "," +
CreateData(a) + "," + CreateData(c) + "," + CreateData(fup) + "," + CreateDate(crio) + ",'" + CreateText(colpo) + "','" + CreateText(visunion) + "','" + CreateText(tipzontrans) + "','" + CreateText(epiescorig) + "','" + CreateText(epicolumnar) + "','" + CreateText(quistesnab) + "','" + CreateText(aberturasglandu) + "','" + CreateText(desiduosisemb) +
"','" + CreateText(ubiclesion) + "','" + CreateText(numcuadrante) + "','" + CreateText(tamlesion) + "','" + CreateText(epitacetodelgado) + "','" + CreateText(bordeirreg) + "','" + CreateText(mosaifino) + "','" + CreateText(puntifino) + "','" + CreateText(epitacetodenso) + "','" + CreateText(aparicrapepit) + "','" + CreateText(orifglandabiertos) + "','" + CreateText(mosaicogrueso) +
"','" + CreateText(puntgrueso) + "','" + CreateText(signoslimborde) + "','" + CreateText(signoscresta) + "','" + CreateText(leucoplasia) + "','" + CreateText(erosion) + "','" + CreateText(testschiller) + "','" + CreateText(vasosatip) + "','" + CreateText(vasosdelg) + "','" + CreateText(supirreg) + "','" + CreateText(lesionexo) + "','" + CreateText(necrosis) + "','" + CreateText(ulceracion) + "','" + CreateText(tumoracion) +
"','" + CreateText(zonastranscong) + "','" + CreateText(condiloma) + "','" + CreateText(polipoexo) + "','" + CreateText(polipoendo) + "','" + CreateText(inflamacion) + "','" + CreateText(estenosis) + "','" + CreateText(anomalias) + "','" + CreateText(anomaliaspost) + "','" + CreateText(endometriosis) + "','" + CreateText(hallazsugestivos) + "','" + CreateText(impresion) + "','" + CreateText(impotro) + "','" + CreateText(reqbiopsia) + "','" +
CreateText(biopsiaexocerv) + "'," + CreateData(numbiopsias) + "," + CreateData(localizabiopsia) + ",'" + CreateText(biopsiaendo) + "'," + CreateData(numbiopsia2) + "," + CreateData(localizabiopsia2) + ",'" + CreateText(observacion) + "')";

// The command is bound to vTrans, so the insert stays uncommitted until the Commit below.
using (FbCommand vCmd = new FbCommand())
{
    vCmd.Connection = vCon;
    vCmd.Transaction = vTrans;
    vCmd.CommandText = vInsert;
    vCmd.ExecuteNonQuery();
    // Takes the highest EXAMENCOLPID for this patient as the new row's id. Because it runs in the
    // same transaction, the uncommitted row just inserted is visible to it.
    vLinea = "SELECT MAX(EXAMENCOLPID) EXAMENCOLPID FROM EXAMENCOLP WHERE USUAHOSID=" + CreateNumber(usuahosid);
    vCmd.CommandText = vLinea;
    // The using statement covers the whole if/else, so the reader is disposed once the id is read.
    using (FbDataReader vReader = vCmd.ExecuteReader())
    if (vReader.HasRows)
    {
        if (vReader.Read())
        {
            this.examenid = vReader["EXAMENCOLPID"].ToString();
        }
    }
    else
    {
        this.examenid = null;
    }
}
            // Committing only when an id came back means an insert whose id cannot be read is
            // undone rather than left without an id.
            if (this.examenid != null && this.examenid != "")
            {
                vTrans.Commit();
            }
            else
            {
                vTrans.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", "");
                return;
            }
            // Logging and storing the consecutivo under the key GCONSECEXCOLP happen only after
            // the commit succeeds.
            ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA EXAMEN DE COLPOSCOPIA N°. " + this.consecutivo + "  PACIENTE: " + nombre + " IDENTIFICACION: " + numidentidad);
           ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GrabaVar("GCONSECEXCOLP", this.consecutivo);
            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Insertado con Exito.", "");
        }
        catch (Exception ex)
        {
            // Any failure inside the try undoes the uncommitted insert and leaves a generic
            // failure message in the session.
            vTrans.Rollback();
            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
        }
        finally
        {
            // Runs on every path, including the early return for a duplicate, so the connection is
            // always closed.
            vTrans.Dispose();
            vCon.Close();
            vCon.Dispose();
        }
    }

    /// <summary>
    /// Rewrites every exam-finding column, from FUR through OBSERVACIONES, for the row with the
    /// given id. Identity and visit columns such as CONSECUTIVO, USUAHOSID, FECHA, HORA, NOMBRE and
    /// DOCUMENTO are left as stored. The default isolation level is used here, unlike the Snapshot
    /// level of the insert.
    /// </summary>
    public void ActualizarColposcopia(String examenid)
    {
        string vLinea = "";
        FbConnection vCon = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
        vCon.Open();
        // The transaction is begun outside the try, so a failure to connect propagates to the
        // caller.
        FbTransaction vTrans = vCon.BeginTransaction();
        try
        {
            // Uses the same quoting rules as the insert. The WHERE clause uses the examenid
            // parameter, not the property, and an id matching no row still commits and reports
            // success.
            vLinea = @"UPDATE EXAMENCOLP SET FUR='" + CreateText(fur) + "',FECHAFUR=" + CreateDate(fechafur) + ",CICLOSFUR='" + CreateText(ciclosfur) + "',CITANTERIOR='" + CreateText(citanterior) + "',FECHACITANTERIOR=" + CreateDate(fechacitanterior) + ",RESCITANTERIOR='" +
CreateText(rescitanterior) + "',ANTICACT='" + CreateText(anticact) + "',PC=" + CreateData(pc) + ",CS=" + CreateData(cs) + ",PP=" + CreateData(pp) + ",G=" + CreateData(g) + ",P=" + CreateData(p) + ",A=" + CreateData(a) + ",C=" + CreateData(c) + ",FUP=" + CreateData(fup) + ",CRIO=" + CreateDate(crio) + ",COLPO='" +
CreateText(colpo) + "',VISUNION='" + CreateText(visunion) + "',TIPZONTRANS='" + CreateText(tipzontrans) + "',EPIESCORIG='" + CreateText(epiescorig) + "',EPICOLUMNAR='" + CreateText(epicolumnar) + "',QUISTESNAB='" + CreateText(quistesnab) + "',ABERTURASGLANDU='" + CreateText(aberturasglandu) + "',DESIDUOSEMB='" + CreateText(desiduosisemb) +
"',UBICLESION='" + CreateText(ubiclesion) + "',NUMCUADRANTE='" + CreateText(numcuadrante) + "',TAMLESION='" + CreateText(tamlesion) + "',EPITACETODELGADO='" + CreateText(epitacetodelgado) + "',BORDEIRREG='" + CreateText(bordeirreg) + "',MOSAIFINO='" + CreateText(mosaifino) + "',PUNTIFINO='" + CreateText(puntifino) + "',EPITACETODENSO='" +
CreateText(epitacetodenso) + "',APARICRAPEPIT='" + CreateText(aparicrapepit) + "',ORIFGLANDABIERTOS='" + CreateText(orifglandabiertos) + "',MOSAICOGRUESO='" + CreateText(mosaicogrueso) + "',PUNTGRUESO='" + CreateText(puntgrueso) + "',SIGNOSLIMBORDE='" + CreateText(signoslimborde) + "',SIGNOSCRESTA='" + CreateText(signoscresta) +
"',LEUCOPLASIA='" + CreateText(leucoplasia) + "',EROSION='" + CreateText(erosion) + "',TESTSCHILLER='" + CreateText(testschiller) + "',VASOSATIP='" + CreateText(vasosatip) + "',VASOSDELG='" + CreateText(vasosdelg) + "',SUPIRREG='" + CreateText(supirreg) + "',LESIONEXO='" + CreateText(lesionexo) + "',NECROSIS='" + CreateText(necrosis) +
"',ULCERACION='" + CreateText(ulceracion) + "',TUMORACION='" + CreateText(tumoracion) + "',ZONATRANSCONG='" + CreateText(zonastranscong) + "',CONDILOMA='" + CreateText(condiloma) + "',POLIPOEXO='" + CreateText(polipoexo) + "',POLIPOENDO='" + CreateText(polipoendo) + "',INFLAMACION='" + CreateText(inflamacion) +
"',ESTENOSIS='" + CreateText(estenosis) + "',ANOMALIACONG='" + CreateText(anomalias) + "',ANOMALIAPOST='" + CreateText(anomaliaspost) + "',ENDOMETRIOSIS='" + CreateText(endometriosis) + "',HALLAZSUGESTIVOS='" + CreateText(hallazsugestivos) + "',IMPRESION='" + CreateText(impresion) + "',IMPOTRO='" + CreateText(impotro) + "',REQBIOPSIA='" +
CreateText(reqbiopsia) + "',BIOPSIAEXOCERV='" + CreateText(biopsiaexocerv) + "',NUMBIOPSIAS=" + CreateData(numbiopsias) + ",LOCALIZABIOPSIA='" + CreateText(localizabiopsia) + "',BIOPSIAENDO='" + CreateText(biopsiaendo) + "',NUMBIOPSIAS2=" + CreateData(numbiopsia2) +
",LOCALIZABIOPSIA2='" + CreateText(localizabiopsia2) + "',OBSERVACIONES='" + CreateText(observacion) + "' WHERE EXAMENCOLPID=" + CreateNumber(examenid);

using (FbCommand vCmd = new FbCommand())
{
    vCmd.Connection = vCon;
    vCmd.Transaction = vTrans;
    vCmd.CommandText = vLinea;
    vCmd.ExecuteNonQuery();
}
// The log and the success message are produced only after the commit returns.
vTrans.Commit();
ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE ACTUALIZA EXAMEN DE COLPOSCOPIA N°. " + consecutivo + " PACIENTE: " + nombre + "  IDENTIFICACION: " + numidentidad);
HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Actualizado con Exito.", "");
        }
        catch (Exception ex)
        {
            // Undoes the update and stores the generic failure message; the exception text does
            // not reach the message because of the {0} format.
            vTrans.Rollback();
            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
        }
        finally
        {
            vTrans.Dispose();
            vCon.Close();
            vCon.Dispose();
        }
    }

    /// <summary>
    /// Returns the exam row together with preformatted text columns. FECHA becomes day/month/year
    /// plus a space and HORA, with day and month padded to two digits, so day 5 and month 3 read
    /// 05/03. FECHANAC gets the same date format followed by a trailing space. PROFESIONAL joins
    /// the professional's code, name and surnames. The INNER JOIN means an exam whose PROFID
    /// matches no professional returns no rows.
    /// </summary>
    public DataTable ReadColposcopia(String examenid)
    {
        return ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(@"SELECT LPAD(EXTRACT(DAY FROM E.FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM E.FECHA),2,'0')||'/'||EXTRACT(YEAR FROM E.FECHA)||' '||E.HORA FECHA,
 LPAD(EXTRACT(DAY FROM E.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM E.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM E.FECHANAC)||' ' FECHANAC,  E.*, P.CODIGO||' - '||P.NOMBRE||' '||P.APELLIDOS PROFESIONAL 
FROM EXAMENCOLP E INNER JOIN PROFESIONAL P ON (E.PROFID=P.PROFID) WHERE E.EXAMENCOLPID=" + CreateNumber(examenid), ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
    }

    /// <summary>
    /// Builds the patient header for a new exam from USUAHOSP; FIRST 1 limits the result to one
    /// row. Name parts are coalesced to empty strings, so missing parts leave extra spaces. Any
    /// SEXO other than 'M', including NULL, is shown as F (Femenino). ESTADOCIVIL codes 0 to 4 map
    /// to text and any other code maps to an empty string. The INNER JOIN on ENTIDAD drops patients
    /// without an entity, while the LEFT JOIN keeps those without an occupation.
    /// </summary>
    public DataTable ReadNuevaColposcopia(String vIdPaciente)
    {
        // EDAD is the difference in years, reduced by one when the birthday has not yet come this
        // year. If the current month is later than the birth month, no reduction is made. In the
        // same month, the reduction applies when today's day is before the birth day, so a birth
        // on day 20 checked on day 10 with a 30-year gap gives 29. An earlier month always reduces
        // by one.
        return ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(@" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, 
IIF(U.SEXO='M','M (Masculino)','F (Femenino)') GENERO, U.CEDULA DOCUMENTO, 
U.TIPODOC TIPOIDENT, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),
IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),
	IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),
		EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1
	),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC) FECHANAC, 
U.DIRECCION,U.TELEFONO, IIF(U.ESTADOCIVIL=0,'SOLTERO',IIF(U.ESTADOCIVIL=1,'CASADO',IIF(U.ESTADOCIVIL=2,'UNION LIBRE',IIF(U.ESTADOCIVIL=3,'VIUDO',IIF(U.ESTADOCIVIL=4,'SEPARADO',''))))) ESTADOCIVIL,
E.NOMBRE ENTIDAD, O.DESCRIPCION OCUPACION FROM USUAHOSP U 
INNER JOIN ENTIDAD E ON(U.ENTID=E.ENTID) LEFT JOIN OCUPACION O ON(U.OCUPID=O.OCUPID) WHERE U.USUAHOSID=" + CreateNumber(vIdPaciente), ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
    }

    /// <summary>
    /// Deletes the row with the given id and reports success even when no row matched. The log text
    /// uses the consecutivo, nombre and numidentidad properties, which come out empty unless the
    /// caller filled them first.
    /// </summary>
    public void EliminarColposcopia(String examenid)
    {
        string vLinea = "";
        FbConnection vCon = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
        vCon.Open();
        // The transaction is begun outside the try, as in the other write methods.
        FbTransaction vTrans = vCon.BeginTransaction();
        try
        {
            vLinea = "DELETE FROM EXAMENCOLP WHERE EXAMENCOLPID=" + CreateNumber(examenid);

            using (FbCommand vCmd = new FbCommand())
            {
                vCmd.Connection = vCon;
                vCmd.Transaction = vTrans;
                vCmd.CommandText = vLinea;
                vCmd.ExecuteNonQuery();
            }
            vTrans.Commit();
            ClassLibraryZALTEMEX.TNSBD.AddLog("DEL", "SE ELIMINA EXAMEN DE COLPOSCOPIA N°. " + consecutivo + " PACIENTE: " + nombre + "  IDENTIFICACION: " + numidentidad);
            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "Registro Eliminado con Exito.", "");
        }
        catch (Exception ex)
        {
            // Undoes the delete and leaves the generic failure message in the session.
            vTrans.Rollback();
            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0}", "No se puede Eliminar el Registro. Por favor comuniquese con el administrador del sistema.", ex.ToString());
        }
        finally
        {
            vTrans.Dispose();
            vCon.Close();
            vCon.Dispose();
        }
    }

    /// <summary>
    /// DateTime.MinValue formats as 01/01/0001 and is treated as no date, giving the bare word
    /// NULL. Any other value is returned quoted as 'MM/dd/yyyy', and its time part is dropped.
    /// </summary>
    public string CreateDate(DateTime fecha)
    {
        string vDate = "NULL";
        if (fecha.ToString("MM/dd/yyyy") != "01/01/0001")
        {
            vDate = "'" + fecha.ToString("MM/dd/yyyy") + "'";
        }
        return vDate;
    }

    /// <summary>
    /// Returns NULL for an empty string or for the word NULL in any case with surrounding spaces,
    /// so " null " gives NULL, "12" gives 12 and "abc" gives 'abc'. A null input passes both tests
    /// and reaches CreateNumber, which returns it unchanged.
    /// </summary>
    public string CreateData(string cadena)
    {
        if (cadena != "" && !string.Equals((cadena ?? "").Trim(), "NULL", StringComparison.OrdinalIgnoreCase))
            return CreateNumber(cadena);
        else
            return "NULL";
        
    }

    /// <summary>
    /// Only doubles single quotes so the value can sit inside a quoted SQL literal; the caller adds
    /// the surrounding quotes. A null input is returned as null.
    /// </summary>
    private string CreateText(string cadena)
    {
        if (cadena == null)
            return cadena;
        return cadena.Replace("'", "''");
    }

    /// <summary>
    /// Values matching an optional minus, digits and an optional decimal part, with surrounding
    /// whitespace allowed, are returned as they are and unquoted, so "-3.5" stays -3.5 and " 7 "
    /// keeps its spaces. Anything else is quoted with its quotes doubled, so "1,5" becomes '1,5'.
    /// Null and empty strings are returned unchanged.
    /// </summary>
    private string CreateNumber(string cadena)
    {
        if (string.IsNullOrEmpty(cadena) || Regex.IsMatch(cadena, @"^\s*-?\d+(\.\d+)?\s*$"))
            return cadena;
        return "'" + cadena.Replace("'", "''") + "'";
    }

    #endregion
}
}
