using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Extrato de conta corrente no Banco do Brasil (API Extratos), uma página por chamada.
    /// </summary>
    public class clsExtratos
    {
        private const string cntEscopo = "extrato-info";
        private const int cntRegistros_Pagina = 200;

        private readonly clsConexao myConexao;

        public clsExtratos(clsConexao objConexao)
        {
            myConexao = objConexao ?? throw new ArgumentNullException(nameof(objConexao));
        }

        /// <summary>
        /// Consulta uma página do extrato do período. objPagina só é lida quando o banco responde com sucesso;
        /// um corpo que não se lê volta como exceção, com objResposta de sucesso.
        /// </summary>
        public Exception Consultar_Pagina(string sAgencia, string sConta, DateTime dInicio, DateTime dFim, int iPagina, string sMci_Teste, ref Pagina objPagina, ref clsResposta objResposta)
        {
            Dictionary<string, string> dicParametros = new Dictionary<string, string>
            {
                { "numeroPaginaSolicitacao", iPagina.ToString() },
                { "quantidadeRegistroPaginaSolicitacao", cntRegistros_Pagina.ToString() },
                { "dataInicioSolicitacao", clsPagamentos_Lote.Data_Para_BB(dInicio).ToString() },
                { "dataFimSolicitacao", clsPagamentos_Lote.Data_Para_BB(dFim).ToString() }
            };
            return myConexao.Consultar(clsEnderecos.Extratos(myConexao.Ambiente), "conta-corrente/agencia/" + sAgencia + "/conta/" + sConta, dicParametros, cntEscopo, sMci_Teste, ref objPagina, ref objResposta);
        }

        [DataContract]
        public class Pagina
        {
            private List<Lancamento> myLancamentos;

            /// <summary>
            /// Zero quando não há próxima página.
            /// </summary>
            [DataMember(Name = "numeroPaginaProximo")]
            public int Proxima_Pagina { get; set; }
            [DataMember(Name = "listaLancamento")]
            public List<Lancamento> Lancamentos
            {
                get { return myLancamentos ?? (myLancamentos = new List<Lancamento>()); }
                set { myLancamentos = value; }
            }
        }

        [DataContract]
        public class Lancamento
        {
            /// <summary>
            /// "1" é lançamento; os demais são eventos do extrato (saldos).
            /// </summary>
            [DataMember(Name = "indicadorTipoLancamento")]
            public string Tipo { get; set; }
            /// <summary>
            /// ddmmaaaa, como em <see cref="clsPagamentos_Lote.Data_Do_BB(int)"/>.
            /// </summary>
            [DataMember(Name = "dataLancamento")]
            public int Data { get; set; }
            [DataMember(Name = "numeroLote")]
            public long? Lote { get; set; }
            [DataMember(Name = "numeroDocumento")]
            public long? Documento { get; set; }
            [DataMember(Name = "codigoHistorico")]
            public int Historico { get; set; }
            [DataMember(Name = "textoDescricaoHistorico")]
            public string Descricao { get; set; }
            [DataMember(Name = "valorLancamento")]
            public decimal Valor { get; set; }
            /// <summary>
            /// "C" crédito, "D" débito.
            /// </summary>
            [DataMember(Name = "indicadorSinalLancamento")]
            public string Sinal { get; set; }
            [DataMember(Name = "textoInformacaoComplementar")]
            public string Complemento { get; set; }
        }
    }
}
