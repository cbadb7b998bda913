/*
 * Lists the database entries from databases.xml in the current directory as an aligned table,
 * sorted by database name and numbered from 1. A first pass over the list finds the column widths.
 * A format string is then built from those widths and used for the header, the underline row and
 * each entry.
 */
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JalvoTra.Objetos
{
    public class Cmd_caltarix_db_list : Cmd_Base
    {
        #region "Membros"
        private string cntComando = "caltarix-db-list";
        private bool mySobrescrever;
        #endregion

        #region "Subrotinas"
        public void Processar_Comando()
        {
            try
            {
                if (!File.Exists(@".\databases.xml"))
                {
                    Util.Exibir_Erro("O arquivo Databases.xml não foi localizado no diretório corrente");
                    return;
                }

                // Sorting comes before numbering, so DB-ID is the alphabetical position by
                // BancoDados, not the order in the file.
                List<clsDatabase> lista = BriveVan.Global.GlobalUtil.Logon.Ler_XML(@".\").OrderBy(x => x.BancoDados).ToList();

                if (lista.Count == 0)
                {
                    Util.Exibir_Erro("Não há entradas cadastradas em Databases.xml");
                    return;
                }

                int bdSize = 0;
                int hostSize = 0;

                foreach (clsDatabase db in lista)
                {
                    if (db.BancoDados.Length > bdSize)
                    {
                        bdSize = db.BancoDados.Length;
                    }

                    if (db.Servidor.Length > hostSize)
                    {
                        hostSize = db.Servidor.Length;
                    }
                }

                // Each width gets one extra space and is made negative, because a negative
                // alignment pads on the right, which left-aligns the text. Example: a longest name
                // of 8 gives -9.
                bdSize = (bdSize + 1) * -1;
                hostSize = (hostSize + 1) * -1;

                // Doubled braces become literal braces, so only the two widths are filled in here.
                // Widths -9 and -12 give "{0,-5} : {1,-9}: {2,-12}: {3}".
                string fmt = string.Format(@"{{0,-5}} : {{1,{0}}}: {{2,{1}}}: {{3}}", bdSize, hostSize);

                Console.WriteLine();
                Console.WriteLine(fmt, "DB-ID", "BANCO DE DADOS", "HOST", "NOME AMIGÁVEL");
                Console.WriteLine(fmt, "_____", "______________", "____________", "_________________________");

                int Indice = 1;

                foreach (clsDatabase db in lista)
                {
                    Console.WriteLine(fmt, Indice, db.BancoDados, db.Servidor, db.Nome);
                    Indice++;
                }

                Console.WriteLine();
            }
            catch (Exception ex)
            {
                Util.Exibir_Erro(ex);
            }
        }
        #endregion
    }
}
