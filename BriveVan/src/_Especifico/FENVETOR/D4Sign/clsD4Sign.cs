using System;
using System.Collections.Generic;
using System.IO;
using CALTARIX;
using CALTARIX.D4Sign;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.CPDD4Sign;
using BriveVan.Objetos;
using DevExpress.Pdf;

namespace BriveVan._Especifico.FENVETOR.D4Sign
{
    /// <summary>
    /// Classe para execução das chamadas para o D4Sign.
    /// </summary>
    /// <remarks>
    /// <para>Utilizado a biblioteca genérica para fazer as chamdas para o D4Sign, verificar código fonte do wrapper na biblioteca: <see cref="CPDD4Sign"/>.</para>
    /// <para>Fluxo sendo utilizado hoje:</para>
    /// <para>- Envia para o D4Sign o documento do pedido, que foi mostrado na tela para o cliente.</para>
    /// <para>Links com a documentação do D4Sign:</para>
    /// <para>https://docapi.d4sign.com.br/ </para>
    /// <para>Documentação do Webhook para status dos envios do D4Sign: https://docapi.d4sign.com.br/webhook-documentacao </para>
    /// </remarks>
    public static class clsD4Sign
    {
        /// <summary>
        /// Popular Signatários que poderão assinar o documento ao ser enviado.
        /// </summary>
        private static List<clsSignatario> mySignatarios = new List<clsSignatario>();

        /// <summary>
        /// Popular Signatários que poderão assinar o documento ao ser enviado. Utilizar essa func.
        /// </summary>
        /// <param name="signatario"></param>
        public static void Adicionar_Signatario(clsSignatario signatario)
        {
            // The list is static. Signers added here are used by the next Enviar_Pedido call,
            // which then clears the list.
            clsD4Sign.mySignatarios.Add(signatario);
        }

        public static Exception Enviar_Pedido(string sSQL_Banco_Dados,
                                               string sSQL_Servidor,
                                               string sSQL_Usuario,
                                               string sSQL_Senha,
                                               string sCuse_Pkey,
                                               string sInfo)
        {
            // Failures come back as a returned Exception and are not thrown, so callers must check
            // the return value.
            var vSignatarios = new List<clsSignatario>(clsD4Sign.mySignatarios);
            clsD4Sign.mySignatarios.Clear();
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados,
                                                     sSQL_Servidor,
                                                     sSQL_Usuario,
                                                     sSQL_Senha,
                                                     sCuse_Pkey,
                                                     false))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            else
            {
                //SEMPRE ENVIAR A PARTIR DO PDF DO PEDIDO SEM TROCAR OS CAMINHOS DOS ARQUIVOS (TILT NO D4SIGN CASO CONTRÁRIO)...

                var sPasta_Temporaria = sInfo.Split('|')[0];            //Vem lá do C#

                // The key goes into Guid.Parse further down, so a value that is not a GUID throws
                // there and not in the query below it.
                var sPedido_Pkey = sInfo.Split('|')[1];                 //Pedido de Retirada/Remessa, pedido específico...

                var sPedido_Documento_Numero = sInfo.Split('|')[2];

                // Dots in the document number become underscores before it is used in the three
                // file names, so "12.345" becomes "12_345".
                var sPedido_Documento_Numero_Correto = sPedido_Documento_Numero.Replace('.', '_');

                var sPedidoPNG = $"{sPasta_Temporaria}PV_{sPedido_Documento_Numero_Correto}.PDF";

                var sFatura = $"{sPasta_Temporaria}DUP_{sPedido_Documento_Numero_Correto}.PDF";

                // The merged file takes a timestamp so that each send writes a new file and the
                // order PDF it is built from stays untouched. With "hh" the hour is on the 12-hour
                // clock, so 14:05:09 and 02:05:09 on the same day give the same name.
                var sPedidoPDF = $"{sPasta_Temporaria}PEDIDO_{sPedido_Documento_Numero_Correto}_{DateTime.Now.ToString("yyyyMMdd_hhmmss")}.PDF";

                // Every input path is the text of sInfo joined to a file name with no separator,
                // so the first field must already end in a path separator. Example:
                // "C:\Temp\|<pedido pkey>|12.345" gives C:\Temp\PV_12_345.PDF for the order and
                // C:\Temp\DUP_12_345.PDF for the invoice.
                if (File.Exists(sPedidoPNG))
                {
                    var sConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Single quotes in the key are doubled because it is spliced into the SQL
                    // text. ToString throws if the lookup finds no row and the returned value is
                    // null.
                    var sPedido_Moty_Fkey = sConexao.Pegar_Campo($"SELECT selo_moty_fkey FROM Sell_Order WHERE selo_pkey = '{sPedido_Pkey.Replace("'", "''")}'", null).ToString();

                    var vNomeTermoSubstituir = "";

                    #region TERMO POR TIPO DE PEDIDO

                    if (sPedido_Moty_Fkey == "010057")                      //Consignação Mostra
                        vNomeTermoSubstituir = "CONDICOES_GERAIS_CONSIGNACAO_MOSTRA.PDF";               //Fenvetor - Incluso - Condições Gerais - Consignação (MOSTRA)
                    else if (sPedido_Moty_Fkey == "010001")                 //Comercial Venda (Compra e Venda Genérico)
                        vNomeTermoSubstituir = "CONDICOES_GERAIS_COMPRA_VENDA_GENERICO.PDF";                     //Fenvetor - Incluso - Termo - Compra e Venda (GENÉRICO) - Comercial Venda
                    else if (sPedido_Moty_Fkey == "010062")                 //Comercial Venda DIRETO
                        vNomeTermoSubstituir = "CONDICOES_GERAIS_COMPRA_VENDA_DIRETA.PDF";              //Fenvetor - Incluso - Termo - Compra e Venda (DIRETA) - Comercial Venda DIRETO
                    else if (sPedido_Moty_Fkey == "010056")                 //Revenda de Projetos de Mostra
                        vNomeTermoSubstituir = "CONDICOES_GERAIS_COMPRA_VENDA_GENERICO.PDF";                     //Fenvetor - Incluso - Termo - Revenda de Projetos de Mostra (REUTILIZANDO O DA COMERCIAL - Compra e Venda (GENÉRICO))
                    else if (sPedido_Moty_Fkey == "010082")                 //Camburi
                        vNomeTermoSubstituir = "CONDICOES_GERAIS_COMPRA_VENDA_SERVICOS.PDF";             //Fenvetor - Incluso - Termo - Camburi - Compra e Venda de Serviços
                    else if (sPedido_Moty_Fkey == "010088")                 //Revenda de Projetos - Camburi Assistido
                        vNomeTermoSubstituir = "CONDICOES_GERAIS_COMPRA_VENDA_SERVICOS_ASSISTIDO.PDF";              //Fenvetor - Incluso - Termo - Camburi Assistido - Compra e Venda de Serviços Assistido
                    else if (sPedido_Moty_Fkey == "010100")                 //Assistência Técnica
                        vNomeTermoSubstituir = "CONDICOES_GERAIS_COMPRA_VENDA_ASSISTENCIA_TECNICA.PDF";            //Fenvetor - Incluso - Termo - Assistência Técnica - Compra e Venda
                    else
                        vNomeTermoSubstituir = "CONDICOES_GERAIS_COMPRA_VENDA_GENERICO.PDF";                      //Fenvetor - Incluso - Termo - Compra e Venda (GENÉRICO)


                    #endregion

                    #region PERSONALIZAÇÃO DOS TERMOS...

                    // A non-blank Arquivo_Termo in the first row of this procedure overrides the
                    // terms file chosen by order type above. An empty result or a blank value
                    // leaves that choice in place.
                    var oStoredProcedure = new Stored_Procedure("SP_FENVETOR_CAMBUI_103DBB1D");
                    oStoredProcedure.Adicionar_Parametro("@selo_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sPedido_Pkey), false);
                    sConexao.Carregar_Stored_Procedure(oStoredProcedure);
                    if (oStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        var sArquivoTermo = oStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["Arquivo_Termo"].ToString();
                        if (!sArquivoTermo.IsNullOrWhiteSpace())
                        {
                            vNomeTermoSubstituir = sArquivoTermo;
                        }
                    }

                    if (!vNomeTermoSubstituir.IsNullOrWhiteSpace())
                    {
                        // The terms file is downloaded into the temporary folder and the name
                        // becomes a full path. It is appended below only if the file exists, so a
                        // failed download sends the order without the terms.
                        Repositorio.Download_Arquivo(@"#1:\DIVERSOS\", vNomeTermoSubstituir, sPasta_Temporaria);
                        vNomeTermoSubstituir = sPasta_Temporaria + vNomeTermoSubstituir;
                    }

                    #endregion

                    //JUNTAR OS DOIS ARQUIVOS...
                    using (PdfDocumentProcessor p = new PdfDocumentProcessor())
                    {
                        // The page order is fixed: the order PDF first, then the terms, then the
                        // invoice only if its file exists. Signers see the pages in this order.
                        p.LoadDocument(sPedidoPNG);

                        //Assim que for enviar para o D4Sign, adicionar o termo dentro do arquivo...

                        if (!vNomeTermoSubstituir.IsNullOrWhiteSpace() && !string.IsNullOrEmpty(vNomeTermoSubstituir) && File.Exists(vNomeTermoSubstituir))
                        {
                            p.AppendDocument(vNomeTermoSubstituir);
                        }


                        if (File.Exists(sFatura))
                        {
                            p.AppendDocument(sFatura);
                        }

                        // The merged file has to be saved before the connection work below,
                        // because the upload reads it from disk.
                        p.SaveDocument(sPedidoPDF);
                    }




                    //Verificar se preenche os parâmetros CofrepadraoD4Sign e SubpastaPastaPV para
                    //enviar para o caminho que tem que ser enviado no D4Sign...
                    var sCofrepadraoD4Sign = "";
                    // These stay empty when the order does not load. The empty values then go to
                    // the upload as the safe and folder.
                    var sSubpastaPastaPV = "";

                    var oD4Sign = new CPDD4Sign();

                    var oPedidoVenda = new clsPedido_Venda(Util.Sessao.Sessao_Atual, sConexao);
                    oPedidoVenda.Pkey = sPedido_Pkey;

                    #region ADICIONAR SIGNATÁRIOS

                    // Signers are added only when the order loads. If it does not, only the
                    // signers registered through Adicionar_Signatario are sent.
                    if (oPedidoVenda.Carregar())
                    {
                        if (!oPedidoVenda.Vendedor_1.Funcionario.Email_Comercial.IsNullOrWhiteSpace())
                        {
                            oD4Sign.Adicionar_Signatario(new clsSignatario()
                            {
                                Email = oPedidoVenda.Vendedor_1.Funcionario.Email_Comercial,
                                Acao_Assinatura = 1,
                                Nacionalidade = false,
                                Certificado_ICP_Brasil = false,
                                Assinatura_Presencial = false
                            });
                        }
                        if (!oPedidoVenda.Cliente.Email_Comercial.IsNullOrWhiteSpace())
                        {
                            oD4Sign.Adicionar_Signatario(new clsSignatario()
                            {
                                Email = oPedidoVenda.Cliente.Email_Comercial,
                                Acao_Assinatura = 1,
                                Nacionalidade = false,
                                Certificado_ICP_Brasil = false,
                                Assinatura_Presencial = false
                            });
                        }
                        //Sempre enviar para a Tesouraria assinar também o documento... (Caso PJ)//
                        oD4Sign.Adicionar_Signatario(new clsSignatario()
                        {
                            Email = "contasareceber@loja.example",
                            Acao_Assinatura = 1,
                            Nacionalidade = false,
                            Certificado_ICP_Brasil = false,
                            Assinatura_Presencial = false
                        });

                        // Only participants with a supplier that has a commercial email become
                        // signers. Other participants are skipped.
                        foreach (clsPedido_Venda_Participante vParticipante in oPedidoVenda.Participantes)
                        {
                            if (vParticipante.Fornecedor != null)
                            {
                                if (!vParticipante.Fornecedor.Email_Comercial.IsNullOrWhiteSpace())
                                {
                                    oD4Sign.Adicionar_Signatario(new clsSignatario()
                                    {
                                        Email = vParticipante.Fornecedor.Email_Comercial,
                                        Acao_Assinatura = 1,
                                        Nacionalidade = false,
                                        Certificado_ICP_Brasil = false,
                                        Assinatura_Presencial = false
                                    });
                                }
                            }
                        }

                        //Verificar qual é o cofre padrão e a pasta em que o documento deve ser salvo no D4Sign.
                        sCofrepadraoD4Sign = clsParametro.Pegar(sConexao, "ERP_D4SIGN_COFRE_PADRAO", oPedidoVenda.Filial, "").Valor;
                        sSubpastaPastaPV = clsParametro.Pegar(sConexao, "ERP_D4SIGN_PASTA_PV", oPedidoVenda.Filial, "").Valor;
                    }

                    #endregion ADICIONAR SIGNATÁRIOS

                    // The connection is closed before the upload and a new one is opened only if a
                    // document id comes back.
                    sConexao.Fechar();

                    var _msg = @"Olá! Estamos muito felizes por você escolher a Fenvetor. Para que possamos efetivar o seu pedido, pedimos, por gentileza, para que providencie a assinatura do nosso Contrato de Compra e Venda, disponível no link a seguir. Ah, não se esqueça de ler todos os nossos termos com atenção 😉! Quaisquer dúvidas, só nos chamar! Até breve!";

                    // The signers taken from the static list are added after the salesperson,
                    // customer, treasury and participant signers.
                    oD4Sign.Adicionar_Signatarios(vSignatarios);

                    //Agora envia diretamente para o Wrapper
                    clsDocumento poDocumento;
                    var vRetornoException = oD4Sign.CALTARIX_Enviar_PDF(sPedidoPDF, sCofrepadraoD4Sign, sSubpastaPastaPV, _msg, out poDocumento);



                    // A row is written only when the upload returns no exception and a non-blank
                    // id. An exception is returned to the caller as it is, and no row is recorded.
                    if (vRetornoException == null)
                        if (!poDocumento.ID.IsNullOrWhiteSpace())
                        {
                            sConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                            var oSQLEdit = new SQLEdit();
                            oSQLEdit.AddNew("D4Sign_Envio_Pedido_Venda", SQLEdit.eType.Create);
                            // Each row stores session 0, the server time, the order key, the
                            // returned document id and phase 3.
                            oSQLEdit.Fd("d4pvd_sessa_id", 0, SQLEdit.eSQLEdit_DataType.Int, 0);
                            oSQLEdit.Fd("d4pvd_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.SQL);
                            oSQLEdit.Fd("d4pvd_selo_fkey", oPedidoVenda.Pkey);
                            oSQLEdit.Fd("d4pvd_id_documento", poDocumento.ID);
                            oSQLEdit.Fd("d4pvd_fase", "3", SQLEdit.eSQLEdit_DataType.Int);
                            oSQLEdit.CreateSQL();
                            sConexao.Executar_Sql(oSQLEdit.SQL);

                            sConexao.Fechar();
                        }

                    return vRetornoException;
                }
                else
                {
                    // If the order PDF is missing, nothing is merged and nothing is uploaded.
                    return new Exception($"Não foi possível localizar o arquivo {sPedidoPNG}");
                }
            }



        }


    }
}
