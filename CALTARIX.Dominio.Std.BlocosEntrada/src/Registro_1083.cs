using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Record type 1083, a legal or administrative process reference.
    /// </summary>
    public class Registro_1083
    {
        /// <summary>
        /// Identificador - Indicador de processo
        /// </summary>
        public string Identificador { get; set; }
        /// <summary>
        /// 	Origem
        /// </summary>
        public OrigemProcesso? Origem { get; set; }

        /// <summary>
        /// 	Seção Judiciária – Origem = 1; 2
        /// </summary>
        public string Secao_Judiciaria { get; set; }

        /// <summary>
        /// 	Vara – Origem = 1; 2
        /// </summary>
        public string Vara { get; set; }

        /// <summary>
        /// 	Código da Natureza da Ação
        /// </summary>
        public CodigoNaturezaAcaoJudicial? Codigo_Natureza_Acao_Judicial { get; set; }

        /// <summary>
        /// 	Data da sentença/Despacho/Decisão
        /// </summary>
        public DateTime? Data_Sentenca_Despacho { get; set; }

        /// <summary>
        /// 	Descrição da sentença/Despacho/Decisão
        /// </summary>
        public string Descricao_Processo { get; set; }

        #region Atributo Campo 01 - REG

        /// <summary>
        /// Método para retornar a Identificação do registro.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1083";



        #endregion

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Registro_1083()
        {
        }



        /// <summary>
        /// The columns in order are identifier, origin, section, court, nature code, decision date
        /// and description. A null gives an empty column. Text is written unchanged, so it must not
        /// contain '|'.
        /// </summary>
        public override string ToString()
        {
            string lvarString = "";

            // Identificador do Registro
            lvarString += "|" + Identificacao_Registro + "|";

            // Identificador do processo
            lvarString += Identificador + "|";

            // Origem do processo
            lvarString += (int?)Origem + "|";

            // Seção Judiciária
            lvarString += Secao_Judiciaria + "|";

            // Vara
            lvarString += Vara + "|";

            // Código da Natureza da Ação
            lvarString += (int?)Codigo_Natureza_Acao_Judicial + "|";

            // Data da sentença/despacho - Formato "dd/MM/yyyy"
            lvarString += Data_Sentenca_Despacho?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";

            // Descrição do processo
            lvarString += Descricao_Processo + "|";

            return lvarString;
        }


        /// <summary>
        /// SEFAZ is 0, so a set origin of SEFAZ writes "0" while a null origin writes an empty
        /// column. The two can be told apart.
        /// </summary>
        public enum OrigemProcesso
        {
            /// <summary>
            /// 	SEFAZ
            /// </summary>
            SEFAZ = 0,
            /// <summary>
            /// 	Justiça Federal
            /// </summary>
            JusticaFederal = 1,
            /// <summary>
            /// 	Justiça Estadual
            /// </summary>
            JusticaEstadual = 2,
            /// <summary>
            /// 	SECEX / SRF
            /// </summary>
            SECEX_SRF = 3,
            /// <summary>
            /// 	Outros
            /// </summary>
            Outros = 9,
        }



        /// <summary>
        /// Only the number is written, so each member must keep its assigned code.
        /// </summary>
        public enum CodigoNaturezaAcaoJudicial
        {
            /// <summary>
            /// 	Decisão Judicial Transitada em Julgado
            /// </summary>
            DecisaoJudicialTransitadaJulgado = 1,
            /// <summary>
            /// 	Decisão Judicial Não Transitada em Julgado
            /// </summary>
            DecisaoJudicialNaoTransitadaJulgado = 2,
            /// <summary>
            /// 	Decisão Judicial – Liminar em Mandado de Segurança
            /// </summary>
            DecisaoJudicialLiminarMandadoSeguranca = 3,
            /// <summary>
            /// 	Decisão Judicial – Liminar em Medida Cautelar
            /// </summary>
            DecisaoJudicialLiminarMedidaCautelar = 4,
            /// <summary>
            /// 	Decisão Judicial – Antecipação de Tutela
            /// </summary>
            DecisaoJudicialAntecipacaoTutela = 5,
            /// <summary>
            /// 	Decisão Judicial – Depósito Administrativo
            /// </summary>
            DecisaoJudicialDepositoAdministrativo = 6,
            /// <summary>
            /// 	Medida Judicial – pessoa jurídica NÃO autora da ação
            /// </summary>
            MedidaJudicialPessoaJuridicaNaoAutor = 7,
            /// <summary>
            /// 	Súmula Vinculante STF 08
            /// </summary>
            SumulaVinculanteSTF = 8,
            /// <summary>
            /// These administrative codes reuse 1 to 5 from the judicial codes above.
            /// ProcessoAdministrativoConsulta and DecisaoJudicialTransitadaJulgado both write "1",
            /// and C# treats members with the same value as equal.
            /// </summary>
            ProcessoAdministrativoConsulta = 1,
            DespachoDecisorio = 2,
            AtoDeclaratorioExecutivo = 3,
            AtoDeclaratorioInterpretativo = 4,
            DecisaoAdministrativaDRJ_CARF = 5,
            AutoInfracao = 6,
            /// <summary>
            /// OutrosProcessos writes "99".
            /// </summary>
            OutrosProcessos = 99,
        }
    }
}
