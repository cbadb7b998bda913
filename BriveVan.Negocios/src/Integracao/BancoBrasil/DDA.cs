using System;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Bancario.BB.Std.API;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Integracao.Bancos;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Integracao.BancoBrasil
{
    /// <summary>
    /// Busca no DDA as contas a pagar que outros cadastraram para esta empresa.
    /// </summary>
    public static class DDA
    {
        private const string cntOrigem = "Busca no DDA";

        // Se o banco mandar mais página que isto num só estado, a busca é interrompida.
        private const int cntPaginas_Maximo = 200;

        // Estados consultados, um de cada vez.
        private static readonly int[] cntEstados = { 1, 2, 3 };

        /// <summary>
        /// Consulta o DDA do período e, se não for homologação, grava.
        /// </summary>
        /// <param name="sFilial_ID">Filial cuja aplicação de API é usada e que fica dona do que entrar.</param>
        /// <param name="dVencimento_Inicio">Início do período.</param>
        /// <param name="dVencimento_Fim">Fim do período. Mais de 65 dias antes de hoje é recusado antes de chamar o banco.</param>
        /// <param name="objResultado">Boletos convertidos e, se foi gravado, os totais.</param>
        /// <param name="objConexao">Conexão aberta; se vier nula, abre e fecha.</param>
        public static System.Exception Buscar(string sFilial_ID, DateTime dVencimento_Inicio, DateTime dVencimento_Fim, out BriveVan.Negocios.Integracao.Bancos.DDA_Busca.Resultado objResultado, ConexaoSqlClient objConexao = null)
        {
            objResultado = null;
            // Times are dropped so the checks against today and the slice arithmetic work on whole
            // days.
            dVencimento_Inicio = dVencimento_Inicio.Date;
            dVencimento_Fim = dVencimento_Fim.Date;

            if (dVencimento_Fim < dVencimento_Inicio)
            {
                return new MensagemInformativa_Exception("O fim do período de vencimento não pode ser anterior ao início.");
            }

            // O banco mantém o boleto no DDA só até 65 dias depois do vencimento.
            if (dVencimento_Fim < System.DateTime.Today.AddDays(-65))
            {
                return new MensagemInformativa_Exception(string.Format("O banco mantém o boleto no DDA só até {0} dias depois do vencimento. Escolha um período mais recente.", 65));
            }

            var blnConexao_Propria = false;
            clsCredencial objCredencial = null;

            try
            {
                // The connection is closed at the end only when it was opened here. A connection
                // passed in stays open for the caller.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnConexao_Propria = true;
                }

                var objFilial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sFilial_ID };
                if (!objFilial.Carregar())
                {
                    return new MensagemInformativa_Exception("A filial " + sFilial_ID + " não foi encontrada.");
                }

                // The credential is built for this branch and the DDA purpose. Its environment
                // decides below whether anything is saved.
                var objErro_Aplicacao = Conexao.Montar_Credencial(sFilial_ID, "DDA", out objCredencial, objConexao);
                if (objErro_Aplicacao != null)
                {
                    return objErro_Aplicacao;
                }

                var objLido = new BriveVan.Negocios.Integracao.Bancos.DDA_Busca.Resultado
                {
                    Homologacao = objCredencial.Ambiente != CALTARIX.Bancario.BB.Std.API.eAmbiente.Producao
                };

                var strPeriodo = string.Format("{0:dd/MM/yyyy} a {1:dd/MM/yyyy}", dVencimento_Inicio, dVencimento_Fim);

                using (var objConexao_Api = Conexao.Abrir_Cliente(objCredencial, sFilial_ID, cntOrigem, strPeriodo))
                {
                    var objDDA = new CALTARIX.Bancario.BB.Std.API.clsDDA(objConexao_Api);

                    // Fatias de 367 dias corridos: cada chamada vai do início até início + 366.
                    for (var datInicio = dVencimento_Inicio; datInicio <= dVencimento_Fim; datInicio = datInicio.AddDays(367))
                    {
                        // Each slice covers 367 days counting both ends, and the next slice starts
                        // the day after. From day 0, slices run 0–366 and then 367–733. The last
                        // slice is cut at the end of the period.
                        var datFim = datInicio.AddDays(366);
                        if (datFim > dVencimento_Fim)
                        {
                            datFim = dVencimento_Fim;
                        }

                        // All three states are read for every slice, and boletos from all of them
                        // go into one list. The first state that fails ends the whole search, and
                        // nothing is saved.
                        foreach (var iEstado in cntEstados)
                        {
                            var objErro_Estado = Ler_Estado(objDDA, datInicio, datFim, iEstado, objLido);
                            if (objErro_Estado != null)
                            {
                                return objErro_Estado;
                            }
                        }
                    }
                }

                // O pagador é quem paga, e o banco sempre diz qual é. Se for outro
                // CNPJ que o da filial, é a credencial errada.
                var strCNPJ_Filial = DDA_Boletos.Limpar(objFilial.CNPJ);
                // The check runs only when both tax IDs are known. If the bank sent no payer, or
                // the branch has none, the boletos are accepted as they are.
                if (objLido.Pagador.Length > 0 && strCNPJ_Filial.Length > 0 && objLido.Pagador != strCNPJ_Filial)
                {
                    return new MensagemInformativa_Exception("O banco devolveu boletos do CNPJ " + objLido.Pagador + ", e a filial " + sFilial_ID + " é do CNPJ " + strCNPJ_Filial + ". A aplicação do DDA desta filial é de outra empresa. Nada foi gravado. Confira em Parâmetros > Integrações > Aplicações de API Bancária.");
                }

                // In test mode the boletos are still returned in objResultado, but nothing is
                // written and Gravacao stays unset.
                if (!objLido.Homologacao)
                {
                    // Grava com o CNPJ do pagador; sem ele, com o da filial.
                    var objErro_Gravar = DDA_Boletos.Gravar("001", sFilial_ID, objLido.Pagador.Length > 0 ? objLido.Pagador : strCNPJ_Filial, objLido.Boletos, out var objGravacao, objConexao);
                    if (objErro_Gravar != null)
                    {
                        return objErro_Gravar;
                    }

                    objLido.Gravacao = objGravacao;
                }

                objResultado = objLido;
                return null;
            }
            finally
            {
                // This runs on every return, so a loaded certificate is released on the early
                // returns as well.
                if (objCredencial != null)
                {
                    objCredencial.Certificado?.Dispose();
                }

                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        if (blnConexao_Propria)
                        {
                            objConexao.Fechar();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lê todas as páginas de um estado e junta tudo em objLido.
        /// </summary>
        /// <remarks>
        /// A primeira página começa no registro 1, e a seguinte vem em
        /// Paginacao.Proximo_Registro (só quando Continua).
        /// </remarks>
        private static System.Exception Ler_Estado(CALTARIX.Bancario.BB.Std.API.clsDDA objDDA, DateTime dInicio, DateTime dFim, int iEstado, BriveVan.Negocios.Integracao.Bancos.DDA_Busca.Resultado objLido)
        {
            var iRegistro_Inicio = 1;

            int iPagina;
            CALTARIX.Bancario.BB.Std.API.clsDDA.Pagina objPagina = default;
            clsResposta objResposta = default;

            // The page counter only bounds the loop. The position sent to the bank is
            // iRegistro_Inicio, not the page number.
            for (iPagina = 1; iPagina <= cntPaginas_Maximo; iPagina++)
            {
                System.Exception objErro_Consulta;

                objErro_Consulta = objDDA.Consultar_Pagina(dInicio, dFim, iEstado, iRegistro_Inicio, ref objPagina, ref objResposta);

                // Qualquer falha interrompe a busca inteira: nada é gravado pela metade.
                if (objErro_Consulta != null)
                {
                    // A successful HTTP response that still comes with an error means the body
                    // could not be read. This is reported apart from a failure that happened
                    // before any answer arrived.
                    if (objResposta != null && objResposta.Sucesso)
                    {
                        return new MensagemInformativa_Exception("O banco respondeu, mas a resposta do DDA não foi lida: " + Conexao.Descrever_Falha(objErro_Consulta) + " Nada foi gravado. O corpo está no Registro de Chamadas.");
                    }

                    return new MensagemInformativa_Exception("A busca no DDA falhou antes de o banco responder: " + Conexao.Descrever_Falha(objErro_Consulta) + " Nada foi gravado.");
                }

                // The call returned no error, but the status is not a success, so the bank refused
                // the request.
                if (!objResposta.Sucesso)
                {
                    return new MensagemInformativa_Exception(string.Format("O banco recusou a busca no DDA (HTTP {0}). {1} Nada foi gravado.", objResposta.Status_HTTP, Conexao.Descrever_Resposta(objResposta)));
                }

                // The payer comes from the first page that brings one, and later pages or states
                // never overwrite it. It is stored through DDA_Boletos.Limpar so it can be
                // compared with the branch tax ID.
                if (objLido.Pagador.Length == 0 && !string.IsNullOrEmpty(objPagina.Pagador))
                {
                    objLido.Pagador = DDA_Boletos.Limpar(objPagina.Pagador);
                }

                // Só os títulos que trazem boleto entram.
                foreach (var objTitulo in objPagina.Titulos.Where(x => x.Boleto != null))
                {
                    var objErro_Boleto = Converter(objTitulo.Boleto, iEstado, out var objBoleto);
                    if (objErro_Boleto != null)
                    {
                        return objErro_Boleto;
                    }

                    objLido.Boletos.Add(objBoleto);
                }

                // Paging stops when the bank says there is nothing more. It also stops when the
                // next record does not move forward, so a repeated cursor cannot keep fetching the
                // same page. If the cursor keeps advancing, the cntPaginas_Maximo cap ends the
                // loop with an error instead.
                if (!objPagina.Continua || objPagina.Proximo_Registro <= iRegistro_Inicio)
                {
                    return null;
                }

                iRegistro_Inicio = objPagina.Proximo_Registro;
            }

            return new MensagemInformativa_Exception(string.Format("A busca no DDA passou de {0} páginas num só estado e foi interrompida. Nada foi gravado. Busque um período menor.", cntPaginas_Maximo));
        }

        /// <summary>
        /// Tradução da resposta do banco para o modelo do cliente.
        /// </summary>
        /// <remarks>
        /// Sem vencimento legível, devolve erro em vez de guardar um boleto errado.
        /// </remarks>
        private static System.Exception Converter(CALTARIX.Bancario.BB.Std.API.clsDDA.Boleto objBB, int iEstado, out BriveVan.Negocios.Integracao.Bancos.DDA_Boletos.Boleto objBoleto)
        {
            objBoleto = null;

            var objVencimento = objBB.Vencimento;
            // One boleto without a due date aborts the whole search, so a partial set is never
            // saved.
            if (objVencimento == null)
            {
                return new MensagemInformativa_Exception("O banco mandou um boleto de " + objBB.Nome_Beneficiario + " sem vencimento legível (\"" + objBB.Vencimento_Texto + "\"). Nada foi gravado.");
            }

            // Null text fields become empty strings and are trimmed. Document fields are copied
            // unchanged.
            objBoleto = new BriveVan.Negocios.Integracao.Bancos.DDA_Boletos.Boleto
            {
                Codigo_Barras = (objBB.Codigo_Barras ?? string.Empty).Trim(),
                Valor = objBB.Valor,
                Vencimento = objVencimento.Value,
                Registro = objBB.Registro,
                Estado = iEstado,

                Beneficiario_Documento = objBB.Beneficiario,
                Beneficiario_Tipo = (objBB.Tipo_Pessoa_Beneficiario ?? string.Empty).Trim(),
                Beneficiario_Nome = (objBB.Nome_Beneficiario ?? string.Empty).Trim(),

                Beneficiario_Final_Documento = objBB.Beneficiario_Final,
                Beneficiario_Final_Tipo = (objBB.Tipo_Pessoa_Beneficiario_Final ?? string.Empty).Trim(),
                Beneficiario_Final_Nome = (objBB.Nome_Beneficiario_Final ?? string.Empty).Trim(),

                Seu_Numero = (objBB.Documento_Cobranca ?? string.Empty).Trim()
            };

            return null;
        }
    }
}
