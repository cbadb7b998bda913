using System.Data;
using System.Collections.Generic;


namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>Resultado do reconhecimento de uma planilha: o padrão que casou (DataRow), as linhas lidas e o erro de leitura, se houver.</summary>
    public class clsEsquema_Identificacao
    {
        #region Propriedades

        /// <summary>
        /// Null when no pattern matched, or when two or more patterns read rows.
        /// </summary>
        public DataRow Padrao { get; set; }

        public List<clsLinha_Destino> Linhas { get; set; }

        /// <summary>
        /// Set only when the detector found the pattern.
        /// </summary>
        public string Erro { get; set; }

        /// <summary>Indica que nenhum padrão foi detectado e a planilha foi classificada rodando todos os Esquemas.</summary>
        public bool Por_Leitura { get; set; }

        /// <summary>Quantos esquemas leram a planilha na rotina de leitura (se mais de um, ninguém vale).</summary>
        public int Leram { get; set; }

        /// <summary>Código do Esquema identificado – vazio quando nenhum padrão casou.</summary>
        public string Codigo_Esquema
        {
            get { return Padrao != null ? Padrao["fenvetor_iptbp_codigo"].ToString().Trim() : string.Empty; }
        }

        /// <summary>Indica se um padrão foi identificado e a leitura achou linhas.</summary>
        public bool Confere
        {
            // False on the detector path when the read failed or returned no rows, even though
            // Padrao is set.
            get { return ( Padrao != null ) && ( Linhas != null ) && ( Linhas.Count > 0 ); }
        }
        #endregion
    }
}
