/*
 * Seeds the database rows that tests need, with callers choosing every key. Each write is an
 * UPDATE OR INSERT … MATCHING on the key, so running a test again overwrites its rows instead of
 * failing on a duplicate key. Values go to Db.Exec as positional @p0, @p1… parameters. Contract,
 * Appointment and History reuse the patient id as the contract id and the patient-contract link
 * id, so Patient and Contract should run before them. Setting writes or deletes one VARIOS
 * name/value row, and UserProfessional builds that name from the user.
 */
using System;

namespace SelveTo.Tests
{
    /// <summary>Patients, contracts, appointments and records the tests create in the company
    /// database (every id is given by the test).</summary>
    public static class Clinic
    {
        public static void Patient(int id, string nombre1, string apell1, string cedula, string sexo, int edad, int? imagenid = null)
        {
            // Entity 1 is upserted on every call because the patient row below always refers to
            // ENTID 1.
            Db.Exec("UPDATE OR INSERT INTO ENTIDAD (ENTID, CODIGO, NOMBRE) VALUES (1, 'EPS01', 'SALUD TOTAL EPS') MATCHING (ENTID)");
            // The birth date is today minus edad years minus one day, so the birthday has already
            // passed. For example, edad 30 gives a birth date just over thirty years back, which
            // makes the age derived from it exactly 30.
            Db.Exec("UPDATE OR INSERT INTO USUAHOSP (USUAHOSID, TIPODOC, CEDULA, NOMBRE1, APELL1, SEXO, EDAD, FECHANAC, ESTADOCIVIL, TIPOUSUA, TIPOAFILIA, ENTID, OCUPADESC, IMAGENID)"
                + " VALUES (@p0, 'CC', @p1, @p2, @p3, @p4, @p5, @p6, 1, 0, 'C', 1, 'DOCENTE', @p7) MATCHING (USUAHOSID)",
                id, cedula, nombre1, apell1, sexo, edad, DateTime.Today.AddYears(-edad).AddDays(-1), imagenid);
        }

        /// <summary>A contract in force (contaid = usuaxconid = patient id) for the patient.</summary>
        public static void Contract(int patient)
        {
            // Contract ids come from the patient id: patient 310 gets CONTAID 310 and NUMERO
            // 'C-310' through SQL concatenation. The contract runs from a month ago to a month
            // ahead, so it is in force on the day the test runs.
            Db.Exec("UPDATE OR INSERT INTO CONTRATO (CONTAID, NUMERO, DESCRIP, ENTID, FECHAINI, FECHAFIN) VALUES (@p0, 'C-' || @p0, 'EVENTO', 1, @p1, @p2) MATCHING (CONTAID)",
                patient, DateTime.Today.AddMonths(-1), DateTime.Today.AddMonths(1));
            // One id serves as link, patient and contract. This is why tests pass the patient id
            // as usuaxconid and contaid.
            Db.Exec("UPDATE OR INSERT INTO USUAXCON (USUAXCONID, USUAHOSID, CONTAID) VALUES (@p0, @p0, @p0) MATCHING (USUAXCONID)", patient);
        }

        public static void Professional(int id, string nombre)
        {
            // The professional's code is 'P' followed by the id.
            Db.Exec("UPDATE OR INSERT INTO PROFESIONAL (PROFID, CODIGO, NOMBRE, APELLIDOS) VALUES (@p0, 'P' || @p0, @p1, 'MEDICO') MATCHING (PROFID)", id, nombre);
        }

        /// <summary>The user's professional (VARIOS GHPROFDEF&lt;user&gt;).</summary>
        public static void UserProfessional(string user, int? profid)
        {
            // A null profid removes the user's setting instead of storing an empty value.
            Setting("GHPROFDEF" + user, profid?.ToString());
        }

        public static void Setting(string name, string value)
        {
            // A null value deletes the row, so tests can restore the state of a company that never
            // set this name.
            if (value == null) Db.Exec("DELETE FROM VARIOS WHERE VARIAB = @p0", name);
            else Db.Exec("UPDATE OR INSERT INTO VARIOS (VARIAB, CONTENIDO) VALUES (@p0, @p1) MATCHING (VARIAB)", name, value);
        }

        /// <summary>An appointment of the patient, through the patient's contract, at branch 1.</summary>
        public static void Appointment(int id, int patient, int profid, DateTime date)
        {
            // Service 1 is upserted first because every appointment below points at SERVICIOID 1.
            Db.Exec("UPDATE OR INSERT INTO SERVICIO (SERVICIOID, CODIGO, DESCRIPCION) VALUES (1, '890201', 'CONSULTA MEDICINA GENERAL') MATCHING (SERVICIOID)");
            // USUAXCONID takes the patient id, which only matches a link row if Contract was
            // called for that patient.
            Db.Exec("UPDATE OR INSERT INTO CITA (CITAID, FECHA, HORAINI, USUAXCONID, SERVICIOID, PROFID, SUCID) VALUES (@p0, @p1, '08:00', @p2, 1, @p3, 1) MATCHING (CITAID)",
                id, date, patient, profid);
        }

        public static void History(int id, int patient, int tipo, int profid)
        {
            // The history uses its own id as CONSECUTIVO and the patient id as CONTAID. It is
            // dated today at 09:30.
            Db.Exec("UPDATE OR INSERT INTO HISTOCLINICA (HISTORIAID, CONSECUTIVO, USUAHOSID, FECHA, HORA, TIPOHISTOCLINICAID, PROFID, CONTAID) VALUES (@p0, @p0, @p1, @p2, '09:30', @p3, @p4, @p1) MATCHING (HISTORIAID)",
                id, patient, DateTime.Today, tipo, profid);
        }
    }
}
