using System;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo.Tests
{
    /// <summary>Reads and writes the company database the running portal uses.</summary>
    public static class Db
    {
        public static readonly string Company = "data source=localhost;initial catalog="
            + (Environment.GetEnvironmentVariable("SELVETO_DATA") ?? "/var/lib/firebird/3.0/data/selveto") + "/EMPRESA.GDB;user id=SYSDBA;password=masterkey";

        /// <summary>Runs a statement whose values are @p0, @p1... in order.</summary>
        public static void Exec(string sql, params object[] values)
        {
            Scalar(sql, values);
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new FbConnection(Company))
            using (var command = new FbCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                object result = command.ExecuteScalar();
                return result is DBNull ? null : result;
            }
        }

        /// <summary>Creates or replaces a portal user with the given rights, with CLAVE computed as
        /// the portal checks it: the sum of each character code times its position.</summary>
        public static void User(int usuid, string name, string password, string rol, params string[] rights)
        {
            int clave = 0;
            for (int i = 0; i < password.Length; i++) clave += password[i] * (i + 1);
            Exec("DELETE FROM DEUSUARIOS WHERE USUID = @p0", usuid);
            Exec("UPDATE OR INSERT INTO USUARIOS (USUID, NOMBRE, CLAVE, ROL, DESCRIPCION) VALUES (@p0, @p1, @p2, @p3, @p1) MATCHING (USUID)",
                usuid, name, clave.ToString(), rol);
            foreach (string right in rights)
                Exec("INSERT INTO DEUSUARIOS (USUID, CODIGO) VALUES (@p0, @p1)", usuid, right);
        }
    }
}
