/*
 * Turns the cardiology form tables of one clinical history into HTML report sections. The static
 * two-column arrays pair a database column name (index 0) with its printed caption (index 1), and
 * SeccionCardio wraps either one column or one such array under a section caption. ReportesCardio
 * ties each detail table name to its ordered list of sections. ZALTEMEX_ImprimirDetalleCardio
 * walks that map and queries each table for the history's row. For every table that has one, it
 * appends a diagnoses section when the table has a DIAGID column, then one section per
 * SeccionCardio. The arrays and the map are static, set once at type initialization, and read by
 * every call; SignosEvolucion and LaboratoriosEvolucion are internal, so code elsewhere in the
 * assembly can use them too.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;

namespace SelveTo
{
    public partial class Global_asax
    {
        /// <summary>A section of a cardiology report's printout: one column under its caption, or
        /// (Columnas) the filled columns of a group on one line each "caption: value".</summary>
        private sealed class SeccionCardio
        {
            /// <summary>
            /// Titulo is the caption printed over the section; Columna names the single table
            /// column whose text fills the section, and is set only by the first constructor.
            /// </summary>
            public string Titulo, Columna;
            /// <summary>
            /// Pairs of {column name, caption}; non-null only for sections built by the second
            /// constructor, and ZALTEMEX_ImprimirDetalleCardio tests it against null to choose
            /// between the grouped and the single-column rendering.
            /// </summary>
            public string[,] Columnas;

            /// <summary>
            /// Single-column section: Columnas stays null, so the printout renders the text of
            /// Columna.
            /// </summary>
            public SeccionCardio(string titulo, string columna) { Titulo = titulo; Columna = columna; }
            /// <summary>
            /// Grouped section: Columna stays null, and the array is kept by reference, so a shared
            /// table such as SignosCardio serves several forms from one instance.
            /// </summary>
            public SeccionCardio(string titulo, string[,] columnas) { Titulo = titulo; Columnas = columnas; }
        }

        /// <summary>
        /// Vital signs shared by the arteriography, vena cava filter and pacemaker reports; each
        /// row is {column, caption}, the layout Renglones receives with the row.
        /// </summary>
        private static readonly string[,] SignosCardio =
        {
            { "FRECCARDIACA", "F.C." }, { "FRECRESPIRATORIA", "F.R." }, { "TEMPERATURA", "Temp." },
            { "PRESSISTOLE", "T.A. sistólica" }, { "PRESDIASTOLE", "T.A. diastólica" }
        };

        /// <summary>
        /// Body measurements printed under "Medidas" by the arteriography and pacemaker reports, in
        /// this order.
        /// </summary>
        private static readonly string[,] MedidasCardio =
        {
            { "PESO", "Peso" }, { "TALLA", "Talla" }, { "SUPCORPORAL", "Superficie corporal" }, { "MASACORPORAL", "Índice de masa corporal" }
        };

        /// <summary>
        /// Electrode readings of the pacemaker report; the unit of each value lives only in its
        /// caption, so changing a caption can drop the unit from the printout.
        /// </summary>
        private static readonly string[,] ElectrodosCardio =
        {
            { "ONDAMVAURDER", "Onda R aurícula (mV)" }, { "ONDAMVVENDER", "Onda R ventrículo derecho (mV)" },
            { "ONDAMVVENIZQ", "Onda R ventrículo izquierdo (mV)" }, { "UMBRALESTAURDER", "Umbral aurícula (V)" },
            { "UMBRALESTVENDER1", "Umbral ventrículo derecho (V)" }, { "UMBRALESTVENDER2", "Umbral ventrículo derecho 2 (V)" },
            { "UMBRALESTVENIZQ1", "Umbral ventrículo izquierdo (V)" }, { "IMPEDANCIAAURDER", "Impedancia aurícula (ohm)" },
            { "IMPEDANCIAVENDER", "Impedancia ventrículo derecho (ohm)" }, { "IMPEDANCIAVENIZQ", "Impedancia ventrículo izquierdo (ohm)" },
            { "IMPALTOVOLTAUR", "Impedancia de alto voltaje aurícula (ohm)" }, { "IMPALTOVOLTVENDER", "Impedancia de alto voltaje ventrículo derecho (ohm)" },
            { "IMPALTOVOLTVENIZQ", "Impedancia de alto voltaje ventrículo izquierdo (ohm)" }
        };

        /// <summary>
        /// Measurements of the echocardiogram report. Its heart rate and blood pressure columns
        /// (NFRECCARDIACA, NTENSISTOLICA, NTENDIASTOLICA) are the echo table's own names, not those
        /// of SignosCardio, so the two arrays cannot be swapped.
        /// </summary>
        private static readonly string[,] EcoMedidas =
        {
            { "VENIZQDIA", "Ventrículo izquierdo en diástole (mm)" }, { "VENIZQSIST", "Ventrículo izquierdo en sístole (mm)" },
            { "SEPTINTER", "Septum interventricular (mm)" }, { "PAREDPOST", "Pared posterior (mm)" }, { "FRACCEYEC", "Fracción de eyección (%)" },
            { "INVENTRI", "Índice de masa ventricular (g/m²)" }, { "AURIIZQDOP", "Aurícula izquierda (mm)" }, { "ANAORTICO", "Anillo aórtico (mm)" },
            { "REGSINUSAL", "Raíz aórtica (mm)" }, { "ISC", "Índice de superficie corporal" }, { "NFRECCARDIACA", "F.C." },
            { "NTENSISTOLICA", "T.A. sistólica" }, { "NTENDIASTOLICA", "T.A. diastólica" }, { "VOLFINDIA", "Volumen final de diástole (ml)" },
            { "VOLFINSIST", "Volumen final de sístole (ml)" }, { "FRACCEYEBIN", "Fracción de eyección biplano (%)" },
            { "AURIIZQ", "Aurícula izquierda (ml)" }, { "AURIIZQAREA", "Área de la aurícula izquierda (cm²)" }, { "AURIDER", "Aurícula derecha (ml)" },
            { "AURIDERAREA", "Área de la aurícula derecha (cm²)" }, { "TIEMDESONDA", "Tiempo de desaceleración de la onda E (ms)" },
            { "RELEA", "Relación E/A" }, { "ONDAREVER", "Onda A reversa (cm/s)" }, { "GRADTRICUSP", "Gradiente tricuspídeo (mmHg)" },
            { "STRAIN", "Strain longitudinal global (%)" }, { "EA", "Onda E (cm/s)" }, { "AA", "Onda A (cm/s)" }, { "S", "Onda S (cm/s)" },
            { "EEA", "Relación E/E'" }
        };

        /// <summary>
        /// Left-ventricle findings of the echocardiogram report; these column names carry no
        /// suffix.
        /// </summary>
        private static readonly string[,] EcoVentriculoIzquierdo =
        {
            { "EQUIPO", "Equipo" }, { "CVENTANA", "Calidad de la ventana" }, { "FORMAYTAMANO", "Forma y tamaño" }, { "CAVESFERICA", "Cavidad esférica" },
            { "ANEURISMAAPICAL", "Aneurisma apical" }, { "ANEURISMAINFEPOSTBASAL", "Aneurisma inferoposterobasal" },
            { "ESPESORPAREDES", "Espesor de las paredes" }, { "FUNCIONSISTOLICA", "Función sistólica" },
            { "FRACCIONEYECCION", "Fracción de eyección" }, { "FUNCIONDIASTOLICA", "Función diastólica" },
            { "TROMBOAPICAL", "Trombo apical" }, { "TROMBOOTRO", "Trombo en otra localización" }
        };

        /// <summary>
        /// Right-ventricle findings: the same captions as the left ventricle, but every column ends
        /// in D, so the two sections read different columns of the same row while printing
        /// identical labels.
        /// </summary>
        private static readonly string[,] EcoVentriculoDerecho =
        {
            { "FORMAYTAMANOD", "Forma y tamaño" }, { "CAVESFERICAD", "Cavidad esférica" }, { "ANEURISMAAPICALD", "Aneurisma apical" },
            { "ANEURISMAINFEPOSTBASALD", "Aneurisma inferoposterobasal" }, { "ESPESORPAREDESD", "Espesor de las paredes" },
            { "FUNCIONSISTOLICAD", "Función sistólica" }, { "FRACCIONEYECCIOND", "Fracción de eyección" },
            { "FUNCIONDIASTOLICAD", "Función diastólica" }, { "TROMBOAPICALD", "Trombo apical" }, { "TROMBOOTROD", "Trombo en otra localización" }
        };

        /// <summary>
        /// Stress protocol of the echocardiogram: four stages (basal, low dose, maximum dose,
        /// recovery), each with heart rate, systolic and diastolic pressure, giving twelve pairs
        /// printed stage by stage.
        /// </summary>
        private static readonly string[,] EcoProtocolo =
        {
            { "BASALFRECCARDI", "Basal F.C." }, { "BASALTENARSIS", "Basal T.A. sistólica" }, { "BASALTENARDIAS", "Basal T.A. diastólica" },
            { "DOSBAJAFRECCARDI", "Dosis baja F.C." }, { "DOSBAJATENARSIS", "Dosis baja T.A. sistólica" }, { "DOSBAJATENARDIAS", "Dosis baja T.A. diastólica" },
            { "DOSMAXFRECCARDI", "Dosis máxima F.C." }, { "DOSMAXTENARSIS", "Dosis máxima T.A. sistólica" }, { "DOSMAXTENARDIAS", "Dosis máxima T.A. diastólica" },
            { "RECUPFRECCARDI", "Recuperación F.C." }, { "RECUTENARSIS", "Recuperación T.A. sistólica" }, { "RECUTENARDIAS", "Recuperación T.A. diastólica" }
        };

        /// <summary>The vital signs and lab values of HCINIEVOLUCION, as the initial history and evolution
        /// print them; also the values their "Ver gráfico" token boxes list (ReportesHistoriaGraficos).</summary>
        internal static readonly string[,] SignosEvolucion =
        {
            { "PESO", "Peso" }, { "TALLA", "Talla" }, { "ISC", "Índice de superficie corporal" }, { "IMC", "Índice de masa corporal" },
            { "PERABDOMINAL", "Perímetro abdominal" }, { "FRECCARDIACA", "Frecuencia cardiaca" }, { "FRECRESP", "Frecuencia respiratoria" },
            { "TEMPERATURA", "Temperatura" }, { "TENSISTOLICA", "Presión arterial sistólica" }, { "TENDIASTOLICA", "Presión arterial diastólica" }
        };

        /// <summary>
        /// Lab values printed under "Laboratorios" in the initial history and evolution report;
        /// several captions repeat the column name as is, so those lines print the bare
        /// abbreviation.
        /// </summary>
        internal static readonly string[,] LaboratoriosEvolucion =
        {
            { "CH", "CH" }, { "LEUCOS", "Leucocitos" }, { "HB", "Hb" }, { "PLAQUETAS", "Plaquetas" }, { "PT", "PT" }, { "PCR", "PCR" }, { "INR", "INR" },
            { "PTT", "PTT" }, { "GLICEMIAB", "Glicemia basal" }, { "GLICEMIAP", "Glicemia postprandial" }, { "HBGLUCO", "Hb glicosilada" },
            { "COLESTEROL", "Colesterol total" }, { "HDL", "HDL" }, { "LDL", "LDL" }, { "TG", "Triglicéridos" }, { "ACIDO", "Ácido úrico" }, { "NU", "BUN" },
            { "CREATININA", "Creatinina" }, { "SODIO", "Sodio" }, { "POTASIO", "Potasio" }, { "TGO", "TGO" }, { "TGP", "TGP" }, { "GGT", "GGT" },
            { "BILIRRUBINA", "Bilirrubinas" }, { "PROTEINAS", "Proteínas totales" }, { "ALBUMINA", "Albúmina" }, { "GLOBULINA", "Globulina" },
            { "TROPONINA", "Troponina" }, { "CK", "CK" }, { "CKMB", "CK-MB" }, { "CHAGAS", "Chagas" }, { "TSH", "TSH" }, { "T4", "T4 libre" },
            { "PROSTATICO", "Antígeno prostático" }, { "PEPTIDO", "Péptido natriurético" }, { "HIV", "HIV" }, { "ANA", "ANA" },
            { "PARORINA", "Parcial de orina" }, { "VDRL", "VDRL" }, { "RA", "RA" }, { "COPROLOGICO", "Coprológico" },
            { "DCREATININA", "Depuración de creatinina" }, { "PROTEINURIA", "Proteinuria en 24 horas" }
        };

        /// <summary>
        /// Cardiovascular history items of the initial history and evolution report, ending with
        /// the free "Otros" column.
        /// </summary>
        private static readonly string[,] HistoriaCardiovascular =
        {
            { "ANGINA", "Angina" }, { "DISNEA", "Disnea" }, { "MAREO", "Mareo" }, { "SINCOPE", "Síncope" }, { "CLAUDICACION", "Claudicación" },
            { "EDEMAS", "Edemas" }, { "PALPITACIONES", "Palpitaciones" }, { "OTROSHISTOCARDIO", "Otros" }
        };

        /// <summary>
        /// Risk factors of the initial history and evolution report, printed in this order under
        /// "Factores de riesgo".
        /// </summary>
        private static readonly string[,] FactoresRiesgo =
        {
            { "HTA", "HTA" }, { "HVI", "HVI" }, { "DIABETES", "Diabetes mellitus" }, { "INTOLERAGLUCO", "Intolerancia a la glucosa" },
            { "DISLIPIDEMIA", "Dislipidemia" }, { "TABAQUISMO", "Tabaquismo" }, { "ALCOHOL", "Alcohol" }, { "FAMILIAR", "Antecedente familiar" },
            { "CORONARIO", "Coronario" }, { "SOBREPESO", "Sobrepeso" }, { "HIPERIRUCEMIA", "Hiperuricemia" }, { "ESTRES", "Estrés" },
            { "SEDENTARISMO", "Sedentarismo" }
        };

        /// <summary>
        /// Duplex velocities: eight arteries with four entries each (right peak systolic velocity,
        /// right wave, left peak systolic velocity, left wave), thirty-two pairs in all, printed in
        /// this order.
        /// </summary>
        private static readonly string[,] VelocidadesDuplex =
        {
            { "FEMCOMVPSDER", "Femoral común VPS derecho (cm/s)" }, { "FEMCOMONDADER", "Femoral común onda derecho" }, { "FEMCOMVPSIZQ", "Femoral común VPS izquierdo (cm/s)" }, { "FEMCOMONDAIZQ", "Femoral común onda izquierdo" },
            { "FEMPROVPSDER", "Femoral profunda VPS derecho (cm/s)" }, { "FEMPROONDADER", "Femoral profunda onda derecho" }, { "FEMPROVPSIZQ", "Femoral profunda VPS izquierdo (cm/s)" }, { "FEMPROONDAIZQ", "Femoral profunda onda izquierdo" },
            { "FEMSUPVPSDER", "Femoral superficial VPS derecho (cm/s)" }, { "FEMSUPONDADER", "Femoral superficial onda derecho" }, { "FEMSUPVPSIZQ", "Femoral superficial VPS izquierdo (cm/s)" }, { "FEMSUPONDAIZQ", "Femoral superficial onda izquierdo" },
            { "POPVPSDER", "Poplítea VPS derecho (cm/s)" }, { "POPONDADER", "Poplítea onda derecho" }, { "POPVPSIZQ", "Poplítea VPS izquierdo (cm/s)" }, { "POPONDAIZQ", "Poplítea onda izquierdo" },
            { "TROTIVPSDER", "Tronco tibioperoneo VPS derecho (cm/s)" }, { "TROTIONDADER", "Tronco tibioperoneo onda derecho" }, { "TROTIVPSIZQ", "Tronco tibioperoneo VPS izquierdo (cm/s)" }, { "TROTIONDAIZQ", "Tronco tibioperoneo onda izquierdo" },
            { "TIBPOSVPSDER", "Tibial posterior VPS derecho (cm/s)" }, { "TIBPOSONDADER", "Tibial posterior onda derecho" }, { "TIBPOSVPSIZQ", "Tibial posterior VPS izquierdo (cm/s)" }, { "TIBPOSONDAIZQ", "Tibial posterior onda izquierdo" },
            { "TIBANTVPSDER", "Tibial anterior VPS derecho (cm/s)" }, { "TIBANTONDADER", "Tibial anterior onda derecho" }, { "TIBANTVPSIZQ", "Tibial anterior VPS izquierdo (cm/s)" }, { "TIBANTONDAIZQ", "Tibial anterior onda izquierdo" },
            { "PERVPSDER", "Peronea VPS derecho (cm/s)" }, { "PERONDADER", "Peronea onda derecho" }, { "PERVPSIZQ", "Peronea VPS izquierdo (cm/s)" }, { "PERONDAIZQ", "Peronea onda izquierdo" }
        };

        /// <summary>The detail table of each cardiology form (WFArteriografia; WFImplanteFiltroVenaCava
        /// and WFEmbolizacionCerebral; WFImplanteMarcapaso, WFImplanteCardioResincronizador and
        /// WFPrimeraReprogramacion; WFPerfusion; ecotransesofagico; the initial history, evolution and
        /// priority consultation; the falls risk forms; the alarm test; the nutrition consultation;
        /// the duplex; the gammagraphy) and the sections of its printout, in the forms' order.</summary>
        private static readonly Dictionary<string, SeccionCardio[]> ReportesCardio = new Dictionary<string, SeccionCardio[]>
        {
            { "HCARTERIOGRAFIA", new[] {
                new SeccionCardio("Medidas", MedidasCardio), new SeccionCardio("Signos vitales", SignosCardio),
                new SeccionCardio("Justificación", "JUSTIFICACION"), new SeccionCardio("Descripción", "DESCRIPCION"),
                new SeccionCardio("Hallazgos", "HALLAZGOS"), new SeccionCardio("Conclusiones", "CONCLUSIONES"),
                new SeccionCardio("Recomendaciones", "RECOMENDACIONES") } },
            { "HCIMPFILTROVENACAVA", new[] {
                new SeccionCardio("Signos vitales", SignosCardio),
                new SeccionCardio("Hora del procedimiento", new[,] { { "HORAINICIO", "Inicio" }, { "HORAFIN", "Fin" } }),
                new SeccionCardio("Tipo de anestesia", "TIPOANESTESIA"), new SeccionCardio("Diagnóstico preoperatorio", "DIAGPREOPERA"),
                new SeccionCardio("Diagnóstico postoperatorio", "DIAPOSTOPERA"), new SeccionCardio("Complicaciones", "COMPLICACIONES"),
                new SeccionCardio("Clasificación de la cirugía", "CLASCIRUGIA"), new SeccionCardio("Tipo de procedimiento", "TIPPROCEDMIENTO"),
                new SeccionCardio("Procedimientos realizados", "PROCREALIZADOS"), new SeccionCardio("Descripción", "DESCRIPCION"),
                new SeccionCardio("Angiografía de control", "ANGIOCONTROL"), new SeccionCardio("Angiografía de control 2", "ANGIOCONTROL2"),
                new SeccionCardio("Heparina", "HEPARINA"), new SeccionCardio("Cirujano", "CIRUJANO"),
                new SeccionCardio("Anestesiólogo", "ANESTESIOLOGO"), new SeccionCardio("Enfermera", "ENFERMERA"),
                new SeccionCardio("Circulante", "CIRCULANTE"), new SeccionCardio("Recomendaciones", "RECOMENDACIONES") } },
            { "HCIMPLANTEMARCAPASO", new[] {
                new SeccionCardio("Medidas", MedidasCardio), new SeccionCardio("Signos vitales", SignosCardio),
                new SeccionCardio("Justificación", "JUSTIFICACION"), new SeccionCardio("Descripción", "DESCRIPCION"),
                new SeccionCardio("Dispositivo", "DISPOSITIVO"), new SeccionCardio("Referencia del dispositivo", "REFDISPOSITIVO"),
                new SeccionCardio("Fecha del implante", "FECIMPLANTEDIS"), new SeccionCardio("Modo programado", "MODOPROGRAM"),
                new SeccionCardio("Diagnóstico", "DIAGNOSTICO"), new SeccionCardio("Voltaje de la batería", "VOLTAJEBATE"),
                new SeccionCardio("Longevidad de la batería", "LONGBATERIA"), new SeccionCardio("Medidas de los electrodos", ElectrodosCardio),
                new SeccionCardio("Impresión diagnóstica", "IMPDIAGNOSTICA"), new SeccionCardio("Plan", "PLANN"),
                new SeccionCardio("Sedación", "SEDACION"), new SeccionCardio("Reprogramación", "REPROGRAMACION"),
                new SeccionCardio("Profilaxis antibiótica", "PROFILAXISANTI"), new SeccionCardio("Complicaciones", "COMPLICACIONES"),
                new SeccionCardio("Recomendaciones", "RECOMENDACIONES") } },
            { "HCPERFUNSION", new[] {
                new SeccionCardio("Fármaco", "FARMACO"), new SeccionCardio("Descripción", "DESCRIP"),
                new SeccionCardio("Seguimiento eléctrico y hemodinámico", "SEGELECTRICO"), new SeccionCardio("Prueba de esfuerzo", "PRUESFUERZO"),
                new SeccionCardio("Opinión", "OPINION") } },
            { "HCECOCARDIOGRAMA", new[] {
                new SeccionCardio("Indicación", "INDICACION"), new SeccionCardio("Procedimiento", "NTRATAMIENTO"),
                new SeccionCardio("Ventrículo izquierdo", EcoVentriculoIzquierdo), new SeccionCardio("Ventrículo derecho", EcoVentriculoDerecho),
                new SeccionCardio("Medidas", EcoMedidas), new SeccionCardio("Descripción", "DESCRIP1"),
                new SeccionCardio("Prueba de esfuerzo", "PRUESFUERZO1"), new SeccionCardio("Protocolo", EcoProtocolo),
                new SeccionCardio("Ecocardiograma basal", "ECOBASAL"), new SeccionCardio("Ecocardiograma a dosis baja", "ECODOSISBAJA"),
                new SeccionCardio("Ecocardiograma a dosis máxima", "ECODOSISMAX"), new SeccionCardio("Ecocardiograma en recuperación", "ECORECUPER"),
                new SeccionCardio("Observaciones", "OBSERV"), new SeccionCardio("Hallazgos", "HALLAZGOS"),
                new SeccionCardio("Opinión", "OPINION"), new SeccionCardio("Nota", "NOTA") } },
            { "HCINIEVOLUCION", new[] {
                new SeccionCardio("Motivo de consulta", "MOTIVOCONSULTA"), new SeccionCardio("Enfermedad actual", "NENFERMEDAD"),
                new SeccionCardio("Historia cardiovascular", HistoriaCardiovascular), new SeccionCardio("Factores de riesgo", FactoresRiesgo),
                new SeccionCardio("Revisión por sistemas", "NREVISION"), new SeccionCardio("Antecedentes", "NANTECEDENTES"),
                new SeccionCardio("Otros antecedentes", "ANTECEDENTES1"), new SeccionCardio("Examen físico", "EXAMENFIS"),
                new SeccionCardio("Signos vitales", SignosEvolucion), new SeccionCardio("Paraclínicos", "PARACLINICOS"),
                new SeccionCardio("Laboratorios", LaboratoriosEvolucion), new SeccionCardio("Otros paraclínicos", "OTROSPARAC"),
                new SeccionCardio("Evolución", "EVOLUCION"), new SeccionCardio("Problemas", "PROBLEMAS"),
                new SeccionCardio("Diagnóstico", "NDIAGNOSTICO"), new SeccionCardio("Tratamiento", "NTRATAMIENTO"),
                new SeccionCardio("Opinión", "OPINION"), new SeccionCardio("CHADS2", "CHADS2"), new SeccionCardio("Framingham", "FRAMINGHAM"),
                new SeccionCardio("Observación", "OBSERVACION"), new SeccionCardio("Observación adicional", "OBSERVACIONADICIONAL") } },
            { "HCRIESGOS", new[] { new SeccionCardio("Resultado", "RESULTADO"), new SeccionCardio("Barreras", "BARRERA") } },
            { "HCTESTALARMA", new[] { new SeccionCardio("Síntomas", new[,] {
                { "OBSMAREO", "Mareo" }, { "OBSAHOGO", "Ahogo" }, { "OBSDOLTORAX", "Dolor torácico" },
                { "OBSPALPIT", "Palpitaciones" }, { "OBSINSOMNIO", "Insomnio" } }) } },
            { "HCCONSULNUTRICIONAL", new[] {
                new SeccionCardio("Actividad laboral", "ACTTRABAJO"), new SeccionCardio("Actividad física", "ACTFISICA"),
                new SeccionCardio("Exámenes de laboratorio", "EXAMENLAB"), new SeccionCardio("Estado corporal", "ESTADOCORP") } },
            { "DUPLEXHISTOCLINICA", new[] {
                new SeccionCardio("Indicación", "INDICACION"), new SeccionCardio("Descripción", "DESCRIP"),
                new SeccionCardio("Velocidades", VelocidadesDuplex), new SeccionCardio("Conclusiones", "CONCLUSIONES"), new SeccionCardio("Recomendaciones", "RECOMENDACIONES") } },
            { "HCGAMAGRAFIA", new[] {
                new SeccionCardio("Fármaco", "FARMACO"), new SeccionCardio("Descripción", "DESCRIP"), new SeccionCardio("Opinión", "OPINION") } }
        };

        /// <summary>The procedure or study report of a cardiology history as HTML: its diagnoses and
        /// the filled sections of its row in the detail table its form writes (ReportesCardio); ""
        /// when the history has no such row.</summary>
        public static string ZALTEMEX_ImprimirDetalleCardio(long historiaid)
        {
            // Collects the sections of every matched report; if no table has a row for the
            // history, nothing is appended and the method returns "".
            var html = new StringBuilder();
            // Each detail table is tried in the order the dictionary enumerates its entries. Every
            // table holding a row for this history adds its report, so a history found in two
            // tables prints both, one after the other.
            foreach (KeyValuePair<string, SeccionCardio[]> reporte in ReportesCardio)
            {
                // Only the table name is concatenated into the SQL, and it always comes from a
                // ReportesCardio key; the history id goes in as the @p0 parameter of Consulta.
                DataTable tabla = Consulta("SELECT * FROM " + reporte.Key + " WHERE HISTORIAID = @p0", historiaid);
                // Tables with no row for this history are skipped, and a null result from Consulta
                // is treated the same way, so one missing table does not stop the others from
                // printing.
                if (tabla == null || tabla.Rows.Count == 0) continue;
                // Only the first row is printed; any further rows the table holds for the same
                // history are ignored.
                DataRow fila = tabla.Rows[0];
                // Not every detail table has diagnosis columns, so the diagnoses section is built
                // only when DIAGID exists, and it always comes before the form's own sections.
                if (tabla.Columns.Contains("DIAGID"))
                {
                    // Holds the HTML-encoded text of each filled diagnosis slot, in slot order.
                    var diagnosticos = new List<string>();
                    // The four diagnosis slots are read in this fixed order, which is also the
                    // order they print in.
                    foreach (string columna in new[] { "DIAGID", "DIAGID1", "DIAGID2", "DIAGID3" })
                    {
                        // An empty slot skips the DIAGNOSTICO lookup. Otherwise code and
                        // description are joined by a space and trimmed, so code "A1" with a null
                        // description yields "A1", and a row with both null yields "", which the
                        // next line then drops.
                        string diagnostico = Texto(fila[columna]) == "" ? ""
                            : Valor("SELECT TRIM(COALESCE(CODIGO, '') || ' ' || COALESCE(DESCRIPCION, '')) FROM DIAGNOSTICO WHERE DIAGID = @p0", fila[columna]);
                        // Database text is HTML-encoded before the join, so a character such as
                        // "<" in a description prints literally instead of becoming markup, while
                        // the "<br />" separators added afterwards stay markup.
                        if (diagnostico != "") diagnosticos.Add(HttpUtility.HtmlEncode(diagnostico));
                    }
                    // Entries are separated by "<br />"; when no slot is filled, the joined text
                    // is "" and goes to Seccion like any other empty section.
                    Seccion(html, "Diagnósticos", string.Join("<br />", diagnosticos));
                }
                // Sections print in array order. A grouped section hands the whole row and its
                // pairs to Renglones with "<br />" as the line separator; a single-column section
                // passes the column's text through Texto and then ZALTEMEX_TextoHtml.
                foreach (SeccionCardio seccion in reporte.Value)
                    Seccion(html, seccion.Titulo, seccion.Columnas != null ? Renglones(fila, seccion.Columnas, "<br />")
                        : ZALTEMEX_TextoHtml(Texto(fila[seccion.Columna])));
            }
            // The concatenated sections of all matched reports, or "" when no table had a row for
            // the history.
            return html.ToString();
        }
    }
}
