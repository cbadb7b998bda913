/*
 * Decides which branch sites (filiais) the scans of the SEFAZ return folders should process. The
 * decision combines an optional allow-list, fixed at construction, with a growing set of sites
 * found to lack a folder. The allow-list comes either from explicit names or, through Das_Notas,
 * from the sites of given outbound notes. Testar_Pastas reads every site with a non-blank
 * NFE_UNINFE_PATH setting, builds its base path with Pasta_Base, checks the base folder and its
 * "Retorno" subfolder on disk, and marks the sites where either is missing, which Considerar then
 * rejects. Site names are trimmed before every comparison, and every read or write of the
 * missing-folder map goes through one lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Text;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.DFe
{
    // Filtro de filiais para as varreduras das pastas de retorno da SEFAZ: guarda as filiais
    // cuja pasta de retorno nao existe, para que nao sejam processadas.
    public class DFe_Pastas_Filtro
    {
        /// <summary>
        /// Null means there is no allow-list, so every site passes the first check in Considerar.
        /// An empty set, which the other constructor can produce, lets no site pass.
        /// </summary>
        readonly HashSet<string> myFiliais_Somente;
        readonly object myTrava = new object();
        /// <summary>
        /// The key is the trimmed site and the value is the Retorno path found missing. Only the
        /// first path recorded for a site is kept.
        /// </summary>
        readonly Dictionary<string, string> myFiliais_Sem_Pasta = new Dictionary<string, string>();

        public DFe_Pastas_Filtro()
        {
            myFiliais_Somente = null; //null = todas as filiais
        }

        public DFe_Pastas_Filtro(IEnumerable<string> filiais_Somente)
        {
            // A null argument becomes an empty set, so the filter then rejects every site, unlike
            // the parameterless constructor. Each entry is trimmed, and null entries become "".
            myFiliais_Somente = new HashSet<string>((filiais_Somente ?? Enumerable.Empty<string>()).Select(x => _Normalizar(x)));
        }

        static string _Normalizar(string sFilial)
        {
            // Only trims. The HashSet and the Dictionary use the default case-sensitive
            // comparison, so " 01 " matches "01" but "a1" does not match "A1".
            return (sFilial ?? string.Empty).Trim();
        }

        // Monta o filtro com as filiais das notas da lista; repeticoes sao deduplicadas pelo HashSet do filtro.
        public static DFe_Pastas_Filtro Das_Notas(ConexaoSqlClient objConexao, List<int> listFiou_ID)
        {
            List<string> lstFiliais = new List<string>();

            // A null or empty id list skips the query and yields a filter with an empty
            // allow-list, which rejects all sites.
            if (listFiou_ID != null && listFiou_ID.Count > 0)
            {
                // DISTINCT drops repeated sites, and ISNULL turns a missing site into '', which
                // matches the empty-string key after normalization.
                DataSet objDataSet = objConexao.Carregar_DataSet("SELECT DISTINCT ISNULL(fiou_site, '') AS fiou_site FROM Fiscal_Document_Out WHERE fiou_id IN (" + string.Join(",", listFiou_ID) + ")");
                foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                {
                    lstFiliais.Add(objDataRow["fiou_site"].ToString());
                }
            }

            return new DFe_Pastas_Filtro(lstFiliais);
        }

        public bool Considerar(string sFilial)
        {
            sFilial = _Normalizar(sFilial);

            lock (myTrava)
            {
                // A site must pass both tests: it is in the allow-list, if there is one, and it
                // has not been marked as missing its folder.
                if (myFiliais_Somente != null && !myFiliais_Somente.Contains(sFilial))
                {
                    return false;
                }

                return !myFiliais_Sem_Pasta.ContainsKey(sFilial);
            }
        }

        public bool Sem_Pasta(string sFilial)
        {
            lock (myTrava)
            {
                return myFiliais_Sem_Pasta.ContainsKey(_Normalizar(sFilial));
            }
        }

        public void Marcar_Sem_Pasta(string sFilial, string sCaminho)
        {
            lock (myTrava)
            {
                sFilial = _Normalizar(sFilial);

                // Later marks for the same site are ignored, so the first path reported stays.
                if (!myFiliais_Sem_Pasta.ContainsKey(sFilial))
                {
                    myFiliais_Sem_Pasta.Add(sFilial, sCaminho);
                }
            }
        }

        public List<KeyValuePair<string, string>> Filiais_Sem_Pasta()
        {
            lock (myTrava)
            {
                // Sorted by site for a stable report. ToList returns a new list, so callers
                // enumerate it outside the lock.
                return myFiliais_Sem_Pasta.OrderBy(x => x.Key).ToList();
            }
        }

        public static string Pasta_Base(ConexaoSqlClient objConexao, string sFilial)
        {
            // Reads the NFE_UNINFE_PATH parameter scoped to the given site, with "" passed as the
            // fallback argument.
            string sCaminho = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", new clsFilial(null) { ID = sFilial }, "").Valor;

            // An empty return tells Testar_Pastas to skip the site without marking it.
            if (string.IsNullOrWhiteSpace(sCaminho))
            {
                return string.Empty;
            }

            // Guarantees a trailing backslash so "Retorno\" can be appended; for example
            // "C:\UniNFe" becomes "C:\UniNFe\".
            if (!sCaminho.EndsWith(@"\"))
            {
                sCaminho += @"\";
            }

            return sCaminho;
        }

        // Marca as filiais configuradas cuja pasta base ou pasta de retorno nao existe.
        public void Testar_Pastas(ConexaoSqlClient objConexao)
        {
            StringBuilder sBuilder = new StringBuilder();
            sBuilder.AppendLine("SELECT DISTINCT sett_site");
            sBuilder.AppendLine("FROM CALTARIX_Setting");
            sBuilder.AppendLine("WHERE");
            sBuilder.AppendLine("    sett_pkey = 'NFE_UNINFE_PATH'");
            sBuilder.AppendLine("    AND TRIM(ISNULL(sett_valu, '')) <> ''");

            DataSet objDataSet = objConexao.Carregar_DataSet(sBuilder.ToString());

            // The cache is keyed by the Retorno path, ignoring case, so sites that share one
            // folder cause only one disk check.
            Dictionary<string, bool> mapRetorno = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
            {
                string sFilial = objDataRow["sett_site"].ToString();
                // Skips sites outside the allow-list and sites that are already marked.
                if (!Considerar(sFilial))
                {
                    continue;
                }

                string sBase = Pasta_Base(objConexao, sFilial);
                // The query already excludes blank settings, but Pasta_Base may still return
                // empty; such sites are left unmarked.
                if (sBase == string.Empty)
                {
                    continue;
                }

                string sRetorno = sBase + "Retorno" + @"\";

                bool blnExiste;
                if (!mapRetorno.TryGetValue(sRetorno, out blnExiste))
                {
                    // Checks the base as well, so a site is marked whether the base folder or only
                    // its Retorno subfolder is absent.
                    blnExiste = Directory.Exists(sBase) && Directory.Exists(sRetorno);
                    mapRetorno.Add(sRetorno, blnExiste);
                }

                if (!blnExiste)
                {
                    Marcar_Sem_Pasta(sFilial, sRetorno);
                }
            }
        }
    }
}
