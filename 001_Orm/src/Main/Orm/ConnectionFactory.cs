/*
 * Opens MySQL connections from the application's connection string, binds new commands to them,
 * and maps .NET types to MySQL parameter types.
 */
using MySql.Data.MySqlClient;
using System;
using TellaRa.Core.Mvc;

namespace TellaRa.Core.Orm
{
  internal static class ConnectionFactory
  {

    public static MySqlConnection createConnection()
    {

      MySqlConnection conn = new MySqlConnection(MvcApplication.ConnectionString);

      // Opened here, so callers receive a live connection and must close it.
      conn.Open();

      return conn;

    }

    public static MySqlCommand createCommand()
    {

      MySqlCommand comm = new MySqlCommand();

      // Each command gets its own newly opened connection.
      comm.Connection = createConnection();

      return comm;

    }


    public static MySqlDbType resolveType(Type type)
    {

      // Any type other than System.String keeps this default; typeof(int) yields
      // MySqlDbType.String.
      MySqlDbType t = MySqlDbType.String;

      switch (type.ToString())
      {

        case "System.String":

          t = MySqlDbType.VarChar;

          break;

      }

      return t;

    }

  }

}
