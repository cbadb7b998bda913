/*
 * Lists the entries read from databases.xml in the current directory as a table. The entries are
 * sorted by database name and numbered from 1. Column widths fit the longest database and host
 * names. Any exception is printed in red through Util rather than rethrown.
 */
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JalvoTra.Objetos {
    public class Cmd_caltarix_db_list : Cmd_Base {

        private string cntComando = "caltarix-db-list";
        private bool mySobrescrever = false;
        public void Processar_Comando() {
            try {
                if (!File.Exists(@".\databases.xml")) {
                    Util.Exibir_Erro("O arquivo Databases.xml não foi localizado no diretório corrente");
                    return;
                }

                // The sort by BancoDados sets the DB-ID numbering, so an entry's ID shifts when
                // entries that sort before it are added.
                List<clsDatabase> ls = GlobalUtil.Logon.Ler_XML(@".\").OrderBy(x => x.BancoDados).ToList<clsDatabase>();
                if (ls.Count == 0) {
                    Util.Exibir_Erro("Não há entradas cadastradas em Databases.xml");
                    return;
                }

                int maxDB = 0;
                int maxSRV = 0;
                foreach (clsDatabase db in ls) {
                    if (db.BancoDados.Length > maxDB)
                        maxDB = db.BancoDados.Length;
                    if (db.Servidor.Length > maxSRV)
                        maxSRV = db.Servidor.Length;
                }

                // Composite formatting left-aligns negative widths. For example, a longest name of
                // 8 characters gives -9, which leaves one space after the longest value.
                maxDB = (maxDB + 1) * -1;
                maxSRV = (maxSRV + 1) * -1;

                // Doubled braces become literal braces after interpolation, so tpl turns into a
                // format string such as "{0, -5} : {1,-9}: {2,-12}: {3}".
                var tpl = $"{{0, -5}} : {{1,{maxDB}}}: {{2,{maxSRV}}}: {{3}}";
                Console.WriteLine();
                Console.WriteLine(tpl, "DB-ID", "BANCO DE DADOS", "HOST", "NOME AMIGÁVEL");
                Console.WriteLine(tpl, "_____", "______________", "____________", "_________________________");

                int i = 1;
                foreach (clsDatabase db in ls) {
                    Console.WriteLine(tpl, i, db.BancoDados, db.Servidor, db.Nome);
                    i++;
                }
                Console.WriteLine();
            }
            catch (Exception ex) {
                Util.Exibir_Erro(ex);
            }
        }
    }
}
