/*
 * Holds one 1083 record about a legal or administrative process and renders it as a pipe-delimited
 * line. The origin and nature-of-action enums print as their numbers, and the date prints as
 * dd/MM/yyyy under the invariant culture. Every null property leaves an empty field.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1083
    {
        public string Identificacao_Registro { get; private set; } = "1083";
        public string Identificador { get; set; }
        public OrigemProcesso? Origem { get; set; }
        public string Secao_Judiciaria { get; set; }
        public string Vara { get; set; }
        public CodigoNaturezaAcaoJudicial? Codigo_Natureza_Acao_Judicial { get; set; }
        public DateTime? Data_Sentenca_Despacho { get; set; }
        public string Descricao_Processo { get; set; }

        public Registro_1083() { }

        public override string ToString()
        {
            string str = "";
            str += ("|" + (Identificacao_Registro) + "|");
            str += ((Identificador) + "|");
            // Origin prints its number, so Outros gives "9".
            str += ((int?)Origem + "|");
            str += ((Secao_Judiciaria) + "|");
            str += ((Vara) + "|");
            // Only the number reaches the output, so DecisaoJudicialTransitadaJulgado and
            // ProcessoAdministrativoConsulta, which share the value 1, both print "1".
            str += ((int?)Codigo_Natureza_Acao_Judicial + "|");
            str += ((Data_Sentenca_Despacho?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)) + "|");
            str += ((Descricao_Processo) + "|");
            return str;
        }

        public enum OrigemProcesso
        {
            SEFAZ = 0, 
            JusticaFederal = 1, 
            JusticaEstadual = 2, 
            SECEX_SRF = 3, 
            Outros = 9 }

        /// <summary>
        /// The judicial names take 1 to 8, and the administrative names reuse 1 to 6, with 99 for
        /// other processes. Names with the same value compare as equal.
        /// </summary>
        public enum CodigoNaturezaAcaoJudicial
        {
            DecisaoJudicialTransitadaJulgado = 1,
            DecisaoJudicialNaoTransitadaJulgado = 2,
            DecisaoJudicialLiminarMandadoSeguranca = 3,
            DecisaoJudicialLiminarMedidaCautelar = 4,
            DecisaoJudicialAntecipacaoTutela = 5,
            DecisaoJudicialDepositoAdministrativo = 6,
            MedidaJudicialPessoaJuridicaNaoAutor = 7,
            SumulaVinculanteSTF = 8,
            
            ProcessoAdministrativoConsulta = 1,
            DespachoDecisorio = 2,
            AtoDeclaratorioExecutivo = 3,
            AtoDeclaratorioInterpretativo = 4,
            DecisaoAdministrativaDRJ_CARF = 5,
            AutoInfracao = 6,
            OutrosProcessos = 99
        }
    }
}
