/*
 * Groups the coded values of the Campinas version 2.03 RPS batch as enums nested in one class, so
 * callers name them as LoteRps_V203_Enum.eSimNao and so on. Each enum maps a named choice to an
 * integer. Three of them also carry a second name that shares an existing value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace CALTARIX.NFSe.Schemas.Campinas
{
    public class LoteRps_V203_Enum
    {

        public enum eIndicacaoCpfCnpj
        {
            Cpf = 1,
            Cnpj = 2,
            NaoInformado = 3
        }

        public enum eNaturezaOperacao
        {
            TributacaoNoMunicipio = 1,
            TributacaoForaDoMunicipio = 2,
            Isencao = 3,
            Imune = 4,
            ExigibilidadeSuspensaPorDecisaoJudicial = 5,
            ExigibilidadeSuspensaPorProcedimentoAdministrativo = 6,
            // The names 030 Nfse/clsNfse_Campinas_V203.2.cs uses for the same values.
            Tributacao_No_Municipio = TributacaoNoMunicipio
        }

        public enum eRegimeEspecialTributacao
        {
            /// <summary>
            /// Only this enum names zero, so an unset field of this type already reads as Nenhum;
            /// in the other enums the default 0 matches no member.
            /// </summary>
            Nenhum = 0,
            MicroempresaMunicipal = 1,
            Estimativa = 2,
            SociedadeDeProfissionais = 3,
            Cooperativa = 4,
            MicroEmpresarioIndividualMEI = 5,
            MicroEmpresarioEPP = 6,
            // The names 030 Nfse/clsNfse_Campinas_V203.2.cs uses for the same values.
            Sociedade_de_Profissionais = SociedadeDeProfissionais
        }

        public enum eResponsavelRetencao
        {
            Tomador = 1,
            Intermediario = 2
        }

        public enum eSimNao
        {
            Sim = 1,
            Nao = 2
        }

        public enum eSituacaoLoteRps
        {
            NaoRecebido = 1,
            NaoProcessado = 2,
            ProcessadoComErro = 3,
            ProcessadoComSucesso = 4
        }

        public enum eStatusRps
        {
            Normal = 1,
            Cancelado = 2
        }

        public enum eTipoDeRecolhimento
        {
            AReceber = 1,
            RetidoNaFonte = 2
        }

        public enum eTipoRps
        {
            Rps = 1,
            NotaFiscalConjugadaMista = 2,
            Cupom = 3,
            // The names 030 Nfse/clsNfse_Campinas_V203.2.cs uses for the same values.
            Recibo_Provisorio_de_Servicos = Rps
        }
    }
}
