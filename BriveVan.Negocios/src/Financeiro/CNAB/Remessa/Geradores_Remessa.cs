/*
 * Adapts bank-specific CNAB classes to IGerador_Remessa. Gerador_Classe_Conector.Validar requires
 * a single branch and checks the parameter lists each subclass declares, taking values from the
 * remittance first and then from the account. Montar reloads every title as clsTitulo_Receber,
 * overrides its emission value with the chosen value, and hands the list to the subclass's
 * Montar_Classe. Unexpected errors are wrapped into a user message. Subclasses set bank code,
 * layout, name and parameter names, and Caixa, Daycoval and Sofisa 444 add their own checks.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;
using BriveVan.Objetos.CNAB.CAIXA.C240;
using BriveVan.Objetos.CNAB.DAYCOVAL.C400;
using BriveVan.Objetos.CNAB.SICOOB.C240;
using BriveVan.Objetos.CNAB.SICREDI.C240;
using BriveVan.Objetos.CNAB.SOFISA.C240;
using BriveVan.Objetos.CNAB.SOFISA.C444;

using System;
using System.Collections.Generic;
using System.Linq;
using clsParametro = BriveVan.Objetos.CNAB.clsParametro;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    /// <summary>
    /// Encapsula as classes de CNAB que ja montam o arquivo (clsCnab_Sicoob_240, etc).
    /// </summary>
    public abstract class Gerador_Classe_Conector : IGerador_Remessa
    {
        /// <summary>
        /// Banco_Codigo and Tipo_CNAB are public and identify the generator. Sofisa 240 and 444
        /// share a bank code and differ only by Tipo_CNAB.
        /// </summary>
        public abstract string Banco_Codigo { get; }

        public abstract string Tipo_CNAB { get; }

        protected abstract string Nome_Banco { get; }

        /// <summary>Os parametros que tem de estar preenchidos.</summary>
        protected abstract string[] Parametros_Obrigatorios { get; }

        /// <summary>Os parametros que tem de ser numero inteiro.</summary>
        protected abstract string[] Parametros_Numericos { get; }

        /// <summary>Os parametros que tem de ser numero decimal (percentuais).</summary>
        protected virtual string[] Parametros_Decimais { get { return new string[0]; } }

        /// <summary>
        /// Gets the titles already loaded and carrying the chosen value in Valor_Emissao. Returns
        /// the whole file text.
        /// </summary>
        protected abstract string Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos);

        /// <summary>
        /// Checks, in order, the branch rule and then the parameters. With no titles the branch
        /// list is empty and only parameters are checked.
        /// </summary>
        public virtual Exception Validar(Contexto_Remessa objContexto)
        {
            //um arquivo leva titulos de uma filial so
            List<string> listFilial = objContexto.Titulos.Select(x => x.Filial_ID).Distinct().OrderBy(x => x).ToList();

            // For example, titles from branches "01" and "02" produce a message naming "01, 02".
            if (listFilial.Count > 1)
                return new MensagemInformativa_Exception("Os títulos marcados são de filiais diferentes (" + string.Join(", ", listFilial) + "). Na remessa do " + this.Nome_Banco +
                                                          " cada arquivo leva títulos de uma filial só: gere uma remessa para cada filial.");

            // Missing required names are collected first. The next two steps skip names already
            // listed, so each name appears once.
            List<string> listFaltando = Parametros_Obrigatorios.Where(x => string.IsNullOrWhiteSpace(_Parametro(objContexto, x))).ToList();

            // int.TryParse and decimal.TryParse use the current culture. Whether "2,5" or "2.5" is
            // accepted as a decimal depends on it.
            listFaltando.AddRange(Parametros_Numericos.Where(x => !listFaltando.Contains(x) && !int.TryParse(_Parametro(objContexto, x), out int iNumero)));
            listFaltando.AddRange(Parametros_Decimais.Where(x => !listFaltando.Contains(x) && !decimal.TryParse(_Parametro(objContexto, x), out decimal dNumero)));

            if (listFaltando.Count > 0)
                return new MensagemInformativa_Exception("Os parâmetros de CNAB da conta estão incompletos para a remessa do " + this.Nome_Banco + ": " + string.Join(", ", listFaltando) +
                                                          ". Preencha-os em Parâmetros CNAB, na Manutenção de Contas Bancárias (os de código e de percentual têm de ser número).");

            return null;
        }


        /// <summary>
        /// O valor do parametro de CNAB: primeiro o que veio nos parametros da remessa, e so quando
        /// ele esta vazio o que esta guardado na conta.
        /// </summary>
        protected static string _Parametro(Contexto_Remessa objContexto, string sNome)
        {
            // The remittance's own value wins when it is not blank. Only then is the account's
            // stored value looked up by name and trimmed account key.
            string sValor = objContexto.Parametro(sNome);

            if (!string.IsNullOrWhiteSpace(sValor))
                return sValor;

            clsParametro objParametro = clsParametro.Pegar(objContexto.Conexao, sNome, objContexto.Conta.Pkey.Trim());

            // A parameter not found at all becomes an empty string. Callers treat that as missing.
            return objParametro == null ? string.Empty : (objParametro.Valor ?? string.Empty).Trim();
        }


        /// <summary>
        /// Titles are built in the order of objContexto.Titulos, which Conferir sorts into file
        /// order.
        /// </summary>
        public string Montar(Contexto_Remessa objContexto)
        {
            List<clsTitulo_Receber> listTitulos = new List<clsTitulo_Receber>();

            foreach (Titulo_Remessa objTitulo in objContexto.Titulos)
            {
                clsTitulo_Receber objTitulo_Receber = new clsTitulo_Receber(objContexto.Sessao, objContexto.Conexao);
                objTitulo_Receber.Pkey = objTitulo.Pkey;

                // A single title that cannot be loaded stops the whole build, before any bank
                // class runs.
                if (!objTitulo_Receber.Carregar())
                    throw new MensagemInformativa_Exception("O título " + objTitulo.GridCol_Documento + " não foi localizado. Nada foi gravado.");

                //o valor marcado na tela, sem gravar no titulo
                objTitulo_Receber.Valor_Emissao = objTitulo.GridCol_Valor;

                listTitulos.Add(objTitulo_Receber);
            }

            // Messages already meant for the user pass through unchanged. Any other exception is
            // wrapped and its text appended.
            try
            {
                return Montar_Classe(objContexto, listTitulos);
            }
            catch (MensagemInformativa_Exception)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new MensagemInformativa_Exception("Não foi possível montar a remessa do " + this.Nome_Banco + ": " + ex.Message + " Confira os parâmetros de CNAB da conta e o cadastro dos " +
                                                         "clientes (endereço de cobrança, cidade, CPF/CNPJ). Nada foi gravado.");
            }
        }
    }


    /// <summary>
    /// Sofisa CNAB 240.
    /// </summary>
    public class Gerador_Sofisa_240 : Gerador_Classe_Conector
    {
        public override string Banco_Codigo { get { return "637"; } }

        public override string Tipo_CNAB { get { return "240"; } }

        protected override string Nome_Banco { get { return "Sofisa (CNAB 240)"; } }

        protected override string[] Parametros_Obrigatorios { get { return new string[] { "sofisa_240_CodigoBeneficiario", "sofisa_240_CodigoEmpresa", "sofisa_240_CodigoConvenio", "sofisa_240_LayoutArquivo", "sofisa_240_BancoCorrespondente" }; } }

        protected override string[] Parametros_Numericos { get { return new string[] { "sofisa_240_JurosMoraCodigo", "sofisa_240_CodigoProtesto", "sofisa_240_MultaCodigo" }; } }

        protected override string Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
        {
            // Every subclass passes the connection, an empty string, the loaded titles and the
            // account to its bank class in the same way.
            return new clsCnab_Sofisa_240().Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);
        }
    }


    /// <summary>
    /// Sicoob CNAB 240.
    /// </summary>
    public class Gerador_Sicoob_240 : Gerador_Classe_Conector
    {
        public override string Banco_Codigo { get { return "756"; } }

        public override string Tipo_CNAB { get { return "240"; } }

        protected override string Nome_Banco { get { return "Sicoob (CNAB 240)"; } }

        /// <summary>
        /// No parameters are declared, so for Sicoob only the single-branch rule is checked.
        /// </summary>
        protected override string[] Parametros_Obrigatorios { get { return new string[0]; } }

        protected override string[] Parametros_Numericos { get { return new string[0]; } }

        protected override string Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
        {
            return new clsCnab_Sicoob_240().Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);
        }
    }


    /// <summary>
    /// Sicredi CNAB 240.
    /// </summary>
    public class Gerador_Sicredi_240 : Gerador_Classe_Conector
    {
        public override string Banco_Codigo { get { return "748"; } }

        public override string Tipo_CNAB { get { return "240"; } }

        protected override string Nome_Banco { get { return "Sicredi (CNAB 240)"; } }

        protected override string[] Parametros_Obrigatorios { get { return new string[] { "sicredi_240_CodigoBeneficiario", "sicredi_240_LayoutArquivo" }; } }

        protected override string[] Parametros_Numericos { get { return new string[] { "sicredi_240_JurosMoraCodigo", "sicredi_240_CodigoProtesto", "sicredi_240_DiasProtesto", "sicredi_240_MultaCodigo" }; } }

        /// <summary>
        /// JurosMoraPerc and MultaPercentual must parse as decimal. They are checked only if not
        /// already listed as missing.
        /// </summary>
        protected override string[] Parametros_Decimais { get { return new string[] { "sicredi_240_JurosMoraPerc", "sicredi_240_MultaPercentual" }; } }

        protected override string Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
        {
            return new clsCnab_Sicredi_240().Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);
        }
    }


    /// <summary>
    /// Caixa CNAB 240.
    /// </summary>
    public class Gerador_Caixa_240 : Gerador_Classe_Conector
    {
        public override string Banco_Codigo { get { return "104"; } }

        public override string Tipo_CNAB { get { return "240"; } }

        protected override string Nome_Banco { get { return "Caixa (CNAB 240)"; } }

        protected override string[] Parametros_Obrigatorios { get { return new string[] { "caixa_240_CodigoBeneficiario" }; } }

        protected override string[] Parametros_Numericos { get { return new string[0]; } }

        /// <summary>
        /// The boleto-account rule is checked before the base checks, so a title from another
        /// account is reported even if parameters are also missing.
        /// </summary>
        public override Exception Validar(Contexto_Remessa objContexto)
        {
            //so titulos com o boleto impresso na conta da remessa
            string sConta = objContexto.Conta.Pkey.Trim();
            // Compares trimmed keys. Only the first title that doesn't match is named.
            Titulo_Remessa objOutraConta = objContexto.Titulos.FirstOrDefault(x => x.Boleto_Conta_Pkey.Trim() != sConta);

            if (objOutraConta != null)
                return new MensagemInformativa_Exception("O título " + objOutraConta.GridCol_Documento + " não tem boleto impresso nesta conta. A remessa da Caixa só leva títulos com o boleto já impresso na conta da remessa.");

            return base.Validar(objContexto);
        }

        protected override string Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
        {
            return new clsCnab_Caixa_240().Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);
        }
    }


    /// <summary>
    /// Daycoval CNAB 400, com o Itau como correspondente.
    /// </summary>
    public class Gerador_Daycoval_400 : Gerador_Classe_Conector
    {
        public override string Banco_Codigo { get { return "707"; } }

        public override string Tipo_CNAB { get { return "400"; } }

        protected override string Nome_Banco { get { return "Daycoval (CNAB 400)"; } }

        protected override string[] Parametros_Obrigatorios { get { return new string[] { "Day_400_CodTransmissao", "Day_400_CodEmissaoBoleto" }; } }

        protected override string[] Parametros_Numericos { get { return new string[0]; } }

        protected override string Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
        {
            clsCnab_Daycoval_400 objCnab = new clsCnab_Daycoval_400();
            // The bank class can leave titles out without an error, so the result is checked
            // afterwards.
            string sTexto = objCnab.Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);

            //na conferencia os titulos que ficaram fora do arquivo nao sao erro
            if (!objContexto.Conferencia)
            {
                //os titulos que nao aparecem no arquivo foram pulados pelo gerador
                List<string> listPulados = objContexto.Titulos.Where(x => sTexto.IndexOf(x.Pkey.Trim(), StringComparison.Ordinal) < 0)
                                                              .Select(x => x.GridCol_Documento).ToList();

                // Outside a check run, any left-out title makes the build fail, listing their
                // document numbers.
                if (listPulados.Count > 0)
                    throw new MensagemInformativa_Exception("A remessa do Daycoval com o Itaú como correspondente não aceita título de nota que não seja NF-e ou CF-e. Ficaram fora: " +
                                                             string.Join(", ", listPulados) + ". Desmarque-os e gere de novo. Nada foi gravado.");
            }

            return sTexto;
        }
    }


    /// <summary>
    /// Sofisa CNAB 444.
    /// </summary>
    public class Gerador_Sofisa_444 : Gerador_Classe_Conector
    {
        /// <summary>
        /// Same bank code as Gerador_Sofisa_240. The Tipo_CNAB of "400" is what sets it apart.
        /// </summary>
        public override string Banco_Codigo { get { return "637"; } }

        public override string Tipo_CNAB { get { return "400"; } }

        protected override string Nome_Banco { get { return "Sofisa (CNAB 444)"; } }

        protected override string[] Parametros_Obrigatorios { get { return new string[] { "sofisa_444_CodigoEmpresa" }; } }

        protected override string[] Parametros_Numericos { get { return new string[] { "sofisa_444_Carteira", "sofisa_444_MultaCodigo", "sofisa_444_CodigoProtesto" }; } }

        protected override string[] Parametros_Decimais { get { return new string[] { "sofisa_444_JurosMoraPercentual" }; } }

        /// <summary>
        /// The extra rules run only after the base checks pass, so the user sees the basic gaps
        /// first.
        /// </summary>
        public override Exception Validar(Contexto_Remessa objContexto)
        {
            Exception emErro = base.Validar(objContexto);
            if (emErro != null)
                return emErro;

            //com multa ou protesto (codigo 1 ou 2), o percentual e os dias tem de ser numero
            List<string> listFaltando = new List<string>();

            // The extra fields are checked only when the code is exactly "1" or "2". For example,
            // with code "2", an empty MultaPercentual and MultaDias "10", only
            // sofisa_444_MultaPercentual is listed. With code "0" nothing more is checked.
            string sMultaCodigo = _Parametro(objContexto, "sofisa_444_MultaCodigo");
            if (sMultaCodigo == "1" || sMultaCodigo == "2")
            {
                if (!decimal.TryParse(_Parametro(objContexto, "sofisa_444_MultaPercentual"), out decimal _))
                    listFaltando.Add("sofisa_444_MultaPercentual");

                if (!int.TryParse(_Parametro(objContexto, "sofisa_444_MultaDias"), out int _))
                    listFaltando.Add("sofisa_444_MultaDias");
            }

            string sProtestoCodigo = _Parametro(objContexto, "sofisa_444_CodigoProtesto");
            // The protest days are needed only for protest codes "1" or "2", and must be an
            // integer.
            if ((sProtestoCodigo == "1" || sProtestoCodigo == "2") && !int.TryParse(_Parametro(objContexto, "sofisa_444_DiasProtesto"), out int _))
                listFaltando.Add("sofisa_444_DiasProtesto");

            // The message differs from the base one because these fields are only conditionally
            // required.
            if (listFaltando.Count > 0)
                return new MensagemInformativa_Exception("Os parâmetros de CNAB da conta estão incompletos para a remessa do " + this.Nome_Banco + ": " + string.Join(", ", listFaltando) +
                                                          ". Preencha-os em Parâmetros CNAB, na Manutenção de Contas Bancárias.");

            return null;
        }

        protected override string Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
        {
            // Called with titles whose Valor_Emissao was already overridden in Montar.
            return new clsCnab_Sofisa_444().Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);
        }
    }
}
