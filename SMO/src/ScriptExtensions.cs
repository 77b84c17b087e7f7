/*
 * Extension methods that save SMO objects' creation scripts as .sql files, plus one that joins a
 * StringCollection into text. Each GenerateScript overload calls the object's Script() and passes
 * the result to Write with a folder named for its kind. Tables, views, procedures and functions
 * are saved under their schema-qualified names. Schemas and triggers are saved under their bare
 * names.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.Management.Smo;

namespace SMO
{
    public static class ScriptExtensions
    {
        /// <summary>The strings one a line.</summary>
        public static string ToStrings(this StringCollection values)
        {
            // Joins the values with CRLF and adds no trailing newline, so an empty collection
            // gives an empty string.
            return string.Join("\r\n", values.Cast<string>());
        }

        public static void GenerateScript(this Schema obj, string outputPath) { Write(obj.Script(), outputPath, "Schemas", obj.Name); }
        public static void GenerateScript(this Table obj, string outputPath) { Write(obj.Script(), outputPath, "Tables", obj.Schema + "." + obj.Name); }
        public static void GenerateScript(this View obj, string outputPath) { Write(obj.Script(), outputPath, "Views", obj.Schema + "." + obj.Name); }
        public static void GenerateScript(this StoredProcedure obj, string outputPath) { Write(obj.Script(), outputPath, "StoredProcedures", obj.Schema + "." + obj.Name); }
        public static void GenerateScript(this Trigger obj, string outputPath) { Write(obj.Script(), outputPath, "Triggers", obj.Name); }
        public static void GenerateScript(this UserDefinedFunction obj, string outputPath) { Write(obj.Script(), outputPath, "Functions", obj.Schema + "." + obj.Name); }

        /// <summary>Writes the creation script to outputPath\kind\name.sql, its statements separated by GO.</summary>
        static void Write(StringCollection script, string outputPath, string kind, string name)
        {
            string folder = Path.Combine(outputPath, kind);
            Directory.CreateDirectory(folder);
            // Any existing file is overwritten. For example, statements A and B are written as A,
            // GO, B, GO, each on its own line. ScriptEngine's GO splitter then reads each
            // statement back as one batch.
            File.WriteAllText(Path.Combine(folder, name + ".sql"), string.Join(Environment.NewLine + "GO" + Environment.NewLine, script.Cast<string>()) + Environment.NewLine + "GO" + Environment.NewLine);
        }
    }
}
