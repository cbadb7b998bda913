using System;

namespace BriveVan.Producao.Codigo_Inteligente {
    public class CDI_Log {
        /// <summary>
        /// Possui a data onde o log foi gerado.
        /// </summary>
        public DateTime Data { get; private set; }
        /// <summary>
        /// Possui detalhes da ação.
        /// </summary>
        public string Acao { get; set; }

        public CDI_Log(string sAcao) {
            CALTARIX.ConexaoSqlClient cnLocal = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Stamped with the database server's time rather than the local clock, so every entry
            // shares one time source.
            Data = cnLocal.Pegar_Data_Servidor();
            Acao = sAcao;
            cnLocal.Fechar();
        }
    }
}
