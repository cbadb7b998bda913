/*
 * Loads the fiscal history rows linked to a product, either for the given operation type or for no
 * type, and ranks them by their prhi_uso code. The ranking depends on whether origin and
 * destination states are equal. A column is read from the first row of group 1 if that value is
 * non-empty, otherwise from the first row of group 2. Linhas_Venda instead filters every loaded
 * row by the same codes. All lists are filled in the constructor and only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    internal class Calculo_Tributario_Regra_Produto
    {
        #region campos
        private Boolean myInterna;
        private String myUF_Destino;

        private List<DataRow> myGrupo_1 = new List<DataRow>();
        private List<DataRow> myGrupo_2 = new List<DataRow>();
        private List<DataRow> myTodas = new List<DataRow>();
        #endregion

        #region propriedades
        public Boolean Tem_Regra { get { return myTodas.Count > 0; } }
        #endregion

        #region construtor
        public Calculo_Tributario_Regra_Produto(ConexaoSqlClient objConexao, Boolean bTabela_Existe, String sProd_Pkey,
                                                String sMoty_Pkey, String sUF_Origem, String sUF_Destino)
        {
            // Internal is decided on the raw arguments, while only the destination is trimmed and
            // uppercased. So " sp" against "SP" counts as interstate.
            myInterna = (sUF_Origem == sUF_Destino);
            myUF_Destino = (sUF_Destino ?? String.Empty).Trim().ToUpper();

            // Without the table, every list stays empty: Tem_Regra is false, Campo returns "" and
            // Campo_Decimal returns null.
            if (!bTabela_Existe) { return; }

            // Single quotes are doubled to keep the values inside the SQL literals. A null
            // sProd_Pkey or sMoty_Pkey throws at Replace.
            DataSet ds = objConexao.Carregar_DataSet(
                "SELECT prhi_uso, prhi_hifs_id, Historicos_Fiscais.* " +
                "FROM Product_Historicos_Fiscais " +
                "INNER JOIN Historicos_Fiscais ON prhi_hifs_id = hifs_id " +
                "WHERE prhi_prod_fkey = '" + sProd_Pkey.Replace("'", "''") + "' " +
                "AND (prhi_moty_fkey IS NULL OR prhi_moty_fkey = '" + sMoty_Pkey.Replace("'", "''") + "')"
            );

            List<DataRow> grupo_F_D = new List<DataRow>();
            List<DataRow> grupo_F   = new List<DataRow>();
            List<DataRow> grupo_D   = new List<DataRow>();
            List<DataRow> grupo_UF  = new List<DataRow>();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                myTodas.Add(dr);
                String sUso = dr["prhi_uso"].ToString().Trim().ToUpper();

                // Rows with a code other than D, S, F or the destination UF stay only in myTodas.
                if (sUso == "D") { grupo_F_D.Add(dr); }
                else if (sUso == "S") { grupo_F.Add(dr); }
                else if (sUso == "F") { grupo_D.Add(dr); }
                else if (sUso == myUF_Destino) { grupo_UF.Add(dr); }
            }

            // Internal: group 1 holds the D rows, then the S rows, and group 2 stays empty.
            // Interstate: group 1 holds the destination-UF rows, and group 2 holds the F rows,
            // then the S rows.
            if (myInterna)
            {
                myGrupo_1.AddRange(grupo_F_D);
                myGrupo_1.AddRange(grupo_F);
            }
            else
            {
                myGrupo_1.AddRange(grupo_UF);
                myGrupo_2.AddRange(grupo_D);
                myGrupo_2.AddRange(grupo_F);
            }
        }
        #endregion

        #region privados
        private static String _Texto(DataRow dr, String sColuna)
        {
            if (dr == null || dr[sColuna].Equals(DBNull.Value)) { return String.Empty; }
            return dr[sColuna].ToString().Trim();
        }

        private static DataRow _Primeira(List<DataRow> lista)
        {
            return lista.Count > 0 ? lista[0] : null;
        }

        /// <summary>
        /// Only the first row of each group is checked. If that row of group 1 has an empty column,
        /// a later group 1 row with a value is skipped, and the first row of group 2 is tried.
        /// </summary>
        private DataRow _Linha_Com_Valor(String sColuna)
        {
            DataRow dr = _Primeira(myGrupo_1);
            if (_Texto(dr, sColuna) != String.Empty) { return dr; }

            dr = _Primeira(myGrupo_2);
            if (_Texto(dr, sColuna) != String.Empty) { return dr; }

            return null;
        }
        #endregion

        #region publicos
        public String Campo(String sColuna)
        {
            return _Texto(_Linha_Com_Valor(sColuna), sColuna);
        }

        public Decimal? Campo_Decimal(String sColuna)
        {
            DataRow dr = _Linha_Com_Valor(sColuna);
            // A non-numeric text in the chosen row throws at Convert.ToDecimal.
            if (dr != null) { return Convert.ToDecimal(dr[sColuna]); }
            return null;
        }

        public DataRow Linha_ST
        {
            get { return _Primeira(myGrupo_1) ?? _Primeira(myGrupo_2); }
        }

        public IEnumerable<DataRow> Linhas_Venda
        {
            get
            {
                foreach (DataRow dr in myTodas)
                {
                    String sUso = dr["prhi_uso"].ToString().Trim().ToUpper();
                    // Example: an interstate sale to "RJ" yields the S, F and RJ rows and skips
                    // the D rows.
                    if (sUso == "S" ||
                        (sUso == "D" && myInterna) ||
                        (sUso == "F" && !myInterna) ||
                        (sUso == myUF_Destino))
                    {
                        yield return dr;
                    }
                }
            }
        }

        public static String Texto(DataRow dr, String sColuna)
        {
            return _Texto(dr, sColuna);
        }
        #endregion
    }
}
