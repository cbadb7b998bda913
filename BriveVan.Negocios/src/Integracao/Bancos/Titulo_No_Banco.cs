using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Global;

namespace BriveVan.Negocios.Integracao.Bancos
{
    /// <summary>
    /// Aviso de título que já foi para o banco em envio ativo: o pagamento segue o que o banco recebeu,
    /// e alterar o título não muda o que vai ser pago.
    /// </summary>
    public static class Titulo_No_Banco
    {
        /// <summary>Envio ativo de um título.</summary>
        public class Requisicao_Ativa
        {
            /// <summary>Título.</summary>
            public string Titulo_Pkey { get; set; } = string.Empty;

            /// <summary>Documento do título.</summary>
            public string Documento { get; set; } = string.Empty;

            /// <summary>Requisição do banco.</summary>
            public long Requisicao { get; set; }

            /// <summary>Situação do envio: PR, EN ou AG.</summary>
            public string Situacao { get; set; } = string.Empty;

            /// <summary>Valor enviado.</summary>
            public decimal Valor_Enviado { get; set; }

            /// <summary>Data do pagamento enviada.</summary>
            public DateTime Data_Pagamento { get; set; } = DateTime.MinValue;
        }

        /// <summary>
        /// Envios ativos dos títulos, um por título.
        /// </summary>
        /// <param name="listTitulos_Pkey">Títulos.</param>
        /// <param name="listAtivas">Envios ativos, quantos houver.</param>
        /// <param name="objConexao">Conexão, opcional: por dentro da transação do borderô o chamador abre e passa a própria.</param>
        public static Exception Carregar(List<string> listTitulos_Pkey, out List<Requisicao_Ativa> listAtivas, ConexaoSqlClient objConexao = null)
        {
            // Always an empty list rather than null, even when nothing is looked up.
            listAtivas = new List<Requisicao_Ativa>();

            // Blank keys are dropped and the rest are trimmed and deduplicated. With nothing left,
            // the method returns without opening a connection.
            List<string> listChaves = (listTitulos_Pkey ?? new List<string>())
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim())
                .Distinct()
                .ToList();

            if (listChaves.Count == 0)
            {
                return null;
            }

            bool bAbriu_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriu_Conexao = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Titulo_No_Banco_Carregar");
                // All keys go as one comma-separated text parameter.
                objSP.Adicionar_Parametro("@topa_pkey_in", SqlDbType.VarChar, string.Join(",", listChaves));
                objConexao.Carregar_Stored_Procedure(objSP);

                foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Trimmed before comparing with the titles already added.
                    string sPkey = objLinha["Titulo_Pkey"].ToString().Trim();

                    //Um aviso por título: fica o primeiro envio de cada chave.
                    if (listAtivas.Any(x => x.Titulo_Pkey == sPkey))
                    {
                        // When a title has several submissions, the procedure's row order decides
                        // which one is kept.
                        continue;
                    }

                    // A null value becomes 0 and a null date becomes MinValue. Descrever leaves
                    // the date out on MinValue.
                    listAtivas.Add(new Requisicao_Ativa
                    {
                        Titulo_Pkey = sPkey,
                        Documento = objLinha["Documento"].ToString(),
                        Requisicao = Convert.ToInt64(objLinha["Requisicao"]),
                        Situacao = objLinha["Situacao"].ToString().Trim(),
                        Valor_Enviado = objLinha["Valor_Enviado"] != DBNull.Value ? Convert.ToDecimal(objLinha["Valor_Enviado"]) : 0,
                        Data_Pagamento = objLinha["Data_Pagamento"] != DBNull.Value ? Convert.ToDateTime(objLinha["Data_Pagamento"]) : DateTime.MinValue,
                    });
                }

                return null;
            }
            catch (Exception objExcessao)
            {
                // Errors are returned, not thrown. listAtivas keeps whatever was added before the
                // failure.
                return objExcessao;
            }
            finally
            {
                // Closes only a connection opened by this method.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bAbriu_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>Versão de um título só.</summary>
        /// <param name="sTitulo_Pkey">Título.</param>
        /// <param name="objAtiva">Envio ativo do título, nulo quando não há.</param>
        /// <param name="objConexao">Conexão, opcional.</param>
        public static Exception Carregar(string sTitulo_Pkey, out Requisicao_Ativa objAtiva, ConexaoSqlClient objConexao = null)
        {
            objAtiva = null;

            Exception objErro = Carregar(new List<string> { sTitulo_Pkey }, out List<Requisicao_Ativa> listAtivas, objConexao);
            if (objErro != null)
            {
                return objErro;
            }

            // Null when the title has no active submission.
            objAtiva = listAtivas.FirstOrDefault();
            return null;
        }

        /// <summary>
        /// Envio nas situações em que ainda aguarda o banco: PR, EN ou AG.
        /// </summary>
        /// <param name="objAtiva">Envio.</param>
        public static bool Aguardando_Banco(Requisicao_Ativa objAtiva)
        {
            // A null submission counts as not waiting.
            if (objAtiva == null)
            {
                return false;
            }
            return objAtiva.Situacao == "PR"
                || objAtiva.Situacao == "EN"
                || objAtiva.Situacao == "AG";
        }

        /// <summary>Descrição curta para dentro do aviso.</summary>
        /// <param name="objAtiva">Envio.</param>
        public static string Descrever(Requisicao_Ativa objAtiva)
        {
            if (objAtiva == null)
            {
                return string.Empty;
            }

            // With no date the text ends at the amount, with no " para" part. The amount uses the
            // current culture's currency format.
            string sData = objAtiva.Data_Pagamento != DateTime.MinValue
                ? $" para {objAtiva.Data_Pagamento:dd/MM/yyyy}"
                : string.Empty;

            return $"requisição {objAtiva.Requisicao}, de {objAtiva.Valor_Enviado:C2}{sData}";
        }

        /// <summary>
        /// Se o título com envio ativo mudou de valor, vencimento ou fornecedor,
        /// monta o aviso; vazio quando está tudo igual (e quando não há envio ativo).
        /// </summary>
        /// <param name="objTitulo">Título como será gravado, com o pkey já preenchido.</param>
        /// <param name="sAviso">Aviso para perguntar ao operador antes de gravar.</param>
        /// <param name="objConexao">Conexão, opcional: por dentro da transação do borderô o chamador abre e passa a própria.</param>
        public static Exception Conferir_Alteracao(Objetos.clsTitulo_Pagar objTitulo, out string sAviso, ConexaoSqlClient objConexao = null)
        {
            sAviso = string.Empty;

            // A title without a key has no submission to compare against, so it gets no warning.
            if (objTitulo == null || string.IsNullOrWhiteSpace(objTitulo.Pkey))
            {
                return null;
            }

            bool bAbriu_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriu_Conexao = true;
                }

                Exception objErro = Carregar(objTitulo.Pkey, out Requisicao_Ativa objAtiva, objConexao);
                if (objErro != null)
                {
                    return objErro;
                }

                if (objAtiva == null)
                {
                    return null;
                }

                Objetos.clsTitulo_Pagar objAntes = new Objetos.clsTitulo_Pagar(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objAntes.Pkey = objTitulo.Pkey;
                // If the stored title cannot be loaded there is nothing to compare, so no warning
                // is given.
                if (!objAntes.Carregar())
                {
                    return null;
                }

                List<string> listDiferencas = new List<string>();

                // Compared at two decimals, so 100.004 and 100.00 count as equal.
                if (Math.Round(objTitulo.Valor_Emissao, 2) != Math.Round(objAntes.Valor_Emissao, 2))
                {
                    listDiferencas.Add($"valor de {objAntes.Valor_Emissao:C2} para {objTitulo.Valor_Emissao:C2}");
                }

                // Only the date part of the due date counts.
                if (objTitulo.Vencimento_Atual.Date != objAntes.Vencimento_Atual.Date)
                {
                    listDiferencas.Add($"vencimento de {objAntes.Vencimento_Atual:dd/MM/yyyy} para {objTitulo.Vencimento_Atual:dd/MM/yyyy}");
                }

                // A null supplier compares as empty, and surrounding spaces are ignored.
                if ((objTitulo.Fornecedor_ID ?? string.Empty).Trim() != (objAntes.Fornecedor_ID ?? string.Empty).Trim())
                {
                    listDiferencas.Add("fornecedor");
                }

                if (listDiferencas.Count == 0)
                {
                    return null;
                }

                // The warning goes out through sAviso with a null result, so saving is still left
                // to the caller.
                sAviso = "Este título está na " + Descrever(objAtiva) + ", já enviada ao banco. A alteração ("
                    + string.Join(", ", listDiferencas) + ") não muda esse pagamento: o banco paga o que recebeu. "
                    + "Para mudar o pagamento, cancele antes pela tela Enviar ao Banco e envie de novo.";
                return null;
            }
            catch (Exception objExcessao)
            {
                return objExcessao;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bAbriu_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }
    }
}
