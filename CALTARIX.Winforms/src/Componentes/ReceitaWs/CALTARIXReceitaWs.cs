using CALTARIX.Exceptions;
using CALTARIX.WSUTIL.ReceitaWs;
using System;
using System.ComponentModel;

namespace CALTARIX.Winforms.Componentes.ReceitaWs
{
    /// <summary>
    /// Company tax ID (CNPJ) lookup component on the ReceitaWS client (CALTARIX.WSUTIL.ReceitaWs);
    /// after a Consultar that found the company, Consulta holds the query and its Retorno, and
    /// Conteudo_PIPE the returned fields, each followed by "|", as the postal-code lookup does.
    /// </summary>
    public class CALTARIXReceitaWs : Component
    {
        private string myConteudo_PIPE = string.Empty;
        public string Conteudo_PIPE { get => myConteudo_PIPE; }

        /// <summary>
        /// The last query that returned a company; null before that, or when the last one did not.
        /// </summary>
        public clsConsulta Consulta { get; private set; }

        public CALTARIXReceitaWs() { }
        public CALTARIXReceitaWs(IContainer container) { container.Add(this); }

        /// <summary>
        /// Blank input throws (translated); a failed query leaves Consulta null and Conteudo_PIPE
        /// empty, and throws with the service's answer.
        /// </summary>
        public void Consultar(string sCNPJ)
        {
            if (string.IsNullOrWhiteSpace(sCNPJ))
            {
                throw Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(sCNPJ)));
            }

            Consulta = null;
            myConteudo_PIPE = string.Empty;

            var objConsulta = new clsConsulta();
            objConsulta.Get(sCNPJ);

            RootObject r = objConsulta.Retorno;
            if (r == null || string.IsNullOrWhiteSpace(r.nome))
            {
                throw new Exception(objConsulta.Content);
            }

            Consulta = objConsulta;
            myConteudo_PIPE = string.Concat(r.nome, "|", r.fantasia, "|", r.logradouro, "|", r.numero, "|", r.complemento, "|",
                r.cep, "|", r.bairro, "|", r.municipio, "|", r.uf, "|");
        }
    }
}
