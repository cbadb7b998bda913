/*
 * Builds and saves a new own-issued invoice from the header (myCabecalho), the items (myItens),
 * the tax calculation (myCalculo) and a context record (myContexto) that stored procedures fill
 * in. Salvar runs validation first and prepares the titles. It then writes everything in one
 * transaction: the header, each item, the groups, the intermediary, the references, the return
 * links, the calculation, the return settlement, the titles, the service order, the stock movement
 * and the event. On failure it rolls back only the transactions it opened. _Gravar_Cabecalho must
 * run first, because the ID, key and stored final-consumer flag it returns are read by every later
 * step. myDados holds the invoice object that the fill methods and _Gravar_Grupos complete in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Negocios.Vendas;

namespace BriveVan.Negocios.Faturamento
{
    public partial class Nota_Fiscal_Propria_Inclusao : BriveVan.Objetos.ClasseBaseConexao, BriveVan.Negocios.Vendas.IVenda_Duplicatas_Edicao
    {
        /// <summary>
        /// Links the destination to myDados as a client or a supplier, depending on the header
        /// type, and only when the context says the destination exists. Otherwise both stay null.
        /// It then copies the address and document snapshot from the context into the recorded
        /// destination.
        /// </summary>
        private void _Preencher_Destinatario()
        {
            bool blnEhForn = myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Fornecedor;
            bool blnExiste = myContexto.Destinatario_Existe;
            myDados.Destinatario.Eh_Fornecedor = blnEhForn;
            // Only one of Cliente and Fornecedor can be non-null. _Gravar_Grupos reads both being
            // null as "not filled yet" and calls this method again.
            myDados.Destinatario.Cliente = blnExiste && !blnEhForn ? new BriveVan.Objetos.clsCliente(mySessao, myConexao)
            {
                ID = myCabecalho.Destinatario
            }
            : null;
            myDados.Destinatario.Fornecedor = blnExiste && blnEhForn ? new BriveVan.Objetos.clsFornecedor(mySessao, myConexao)
            {
                ID = myCabecalho.Destinatario
            }
            : null;
            BriveVan.Objetos.clsNota_Fiscal_Propria_Destinatario_Gravado dg = myDados.Destinatario_Gravado;
            dg.Razao_Social = myContexto.Destinatario_Nome;
            dg.Documento_1 = myContexto.Destinatario_Documento_1;
            dg.Documento_2 = myContexto.Destinatario_Documento_2;
            dg.Documento_3 = myContexto.Destinatario_Documento_3;
            // SUFRAMA and UF are taken from the header rather than the context, so values edited
            // on the invoice override the registered ones.
            dg.SUFRAMA = myCabecalho.SUFRAMA;
            dg.Telefone = myContexto.Destinatario_Telefone;
            dg.Logradouro = myContexto.Destinatario_Logradouro;
            dg.Numero = myContexto.Destinatario_Numero;
            dg.Complemento = myContexto.Destinatario_Complemento;
            dg.Bairro = myContexto.Destinatario_Bairro;
            dg.CEP = myContexto.Destinatario_CEP;
            dg.Cidade = myContexto.Destinatario_Cidade;
            dg.UF = myCabecalho.UF_Destino;
            dg.Pais = myContexto.Destinatario_Pais;
        }
        /// <summary>
        /// Decides whether a return settlement applies. It applies for a sales return to a client,
        /// or for a purchase return to a non-client. A_Pagar is true only in the first case.
        /// Example: moty_devo true with a client gives Aplicavel and A_Pagar true. moty_devo_compra
        /// true with a supplier gives Aplicavel true and A_Pagar false.
        /// </summary>
        private void _Preparar_Acerto_Devolucao()
        {
            bool blnCli = myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Cliente;
            Acerto_Devolucao_Nota obj = new Acerto_Devolucao_Nota
            {
                Aplicavel = myContexto.Movimento_Devolucao_Venda & blnCli || myContexto.Movimento_Devolucao_Compra && !blnCli,
                A_Pagar = myContexto.Movimento_Devolucao_Venda & blnCli
            };
            if (obj.Aplicavel)
            {
                obj.Descricao = obj.A_Pagar ? "DEVOLUÇÃO DE VENDA REF NF:" : "DEVOLUÇÃO DE COMPRA REF NF:";
                obj.Documento = obj.A_Pagar ? "DEV. VENDA" : "DEV. COMPRA";
                // The lookup uses the document already stored in the recorded destination, so that
                // snapshot should be filled before this runs.
                DataRow dr = _Carregar_Acerto(obj);
                obj.Espelho = dr["Espelho_Sugerido"].ToString().Trim();
                obj.Espelho_Nome = dr["Espelho_Sugerido_Nome"].ToString().Trim();
            }
            // The object is stored even when it is not applicable, so later steps can test
            // Aplicavel instead of checking for null.
            Acerto_Devolucao = obj;
        }
        internal DataRow _Carregar_Acerto(Acerto_Devolucao_Nota objAcerto)
        {
            Stored_Procedure cmd = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Inclusao_Acerto_Devolucao");
            _ = cmd.Adicionar_Parametro("@Tipo", SqlDbType.Char, objAcerto.A_Pagar ? "P" : "R", false);
            _ = cmd.Adicionar_Parametro("@Documento", SqlDbType.VarChar, (myDados.Destinatario_Gravado.Documento_1 ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@Espelho", SqlDbType.Char, !string.IsNullOrWhiteSpace(objAcerto.Espelho) ? (object)objAcerto.Espelho.Trim() : DBNull.Value, false);
            _ = cmd.Adicionar_Parametro("@cafl_pkey", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(objAcerto.Plano_Contas) ? (object)objAcerto.Plano_Contas.Trim() : DBNull.Value, false);
            myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return cmd.Retorno_DataSet.Tables[0].Rows[0];
        }
        /// <summary>
        /// Replaces the seller only when the trimmed header code differs from the current seller
        /// ID, so an already loaded seller object is kept. A blank code clears the seller to null.
        /// Example: current "V01" with header " V01 " gives no change; current "V01" with header ""
        /// gives null.
        /// </summary>
        private void _Preencher_Vendedores()
        {
            string sVen = (myCabecalho.Vendedor ?? string.Empty).Trim();
            if ((myDados.Vendedor?.ID ?? string.Empty) != sVen)
            {
                myDados.Vendedor = sVen != string.Empty ? new BriveVan.Objetos.clsVendedor(mySessao, myConexao)
                {
                    ID = sVen
                }
                : null;
            }
        }
        /// <summary>
        /// Loads in a single row everything needed to validate and build the invoice: branch,
        /// movement type rules, destination data, storerooms and flags. It needs an open
        /// connection. Null header keys are sent as empty strings. Flags that come back as numbers
        /// are compared with 1, and the others go through Convert.ToBoolean. A NULL in any column
        /// read through Convert raises an exception.
        /// </summary>
        private Contexto_Nota _Carregar_Contexto(Cabecalho_Nota cab)
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                throw new MensagemInformativa_Exception("Não há conexão aberta para montar a nota.");
            }
            Stored_Procedure cmd = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Inclusao_Contexto");
            _ = cmd.Adicionar_Parametro("@site_code", SqlDbType.Char, (cab.Filial ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@moty_pkey", SqlDbType.Char, (cab.Tipo_Movimento ?? string.Empty).Trim(), false);
            // Any type other than Fornecedor is sent as "C".
            _ = cmd.Adicionar_Parametro("@Destinatario_Tipo", SqlDbType.Char, cab.Destinatario_Tipo == eDestinatario_Tipo.Fornecedor ? "F" : "C", false);
            _ = cmd.Adicionar_Parametro("@Destinatario", SqlDbType.Char, (cab.Destinatario ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao?.Usuario?.ID ?? string.Empty, false);
            // A storeroom value that is not a valid GUID, including an empty one, is sent as NULL
            // instead of failing. For example, "abc" becomes NULL.
            _ = cmd.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.TryParse((cab.Almoxarifado ?? string.Empty).Trim(), out Guid gGuid) ? gGuid : (object)DBNull.Value, false);
            _ = cmd.Adicionar_Parametro("@almx_remessa_pkey", SqlDbType.UniqueIdentifier, Guid.TryParse((cab.Almoxarifado_Remessa ?? string.Empty).Trim(), out Guid gGuid2) ? gGuid2 : (object)DBNull.Value, false);
            myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            DataRow r = cmd.Retorno_DataSet.Tables[0].Rows[0];
            return new Contexto_Nota
            {
                Filial_Existe = Convert.ToInt32(r["Filial_Existe"]) == 1,
                UF_Filial = r["site_stat"].ToString(),
                Movimento_Existe = Convert.ToInt32(r["Movimento_Existe"]) == 1,
                Movimento_Codigo = r["moty_code"].ToString(),
                Movimento_Descricao = r["moty_desc"].ToString(),
                Movimento_Inativo = Convert.ToBoolean(r["moty_stat"]),
                Movimento_Gera_Nota = Convert.ToBoolean(r["moty_gera_nota"]),
                Movimento_Inclusao_Manual = Convert.ToBoolean(r["moty_inclusao_manual"]),
                Movimento_Movimenta_Estoque = Convert.ToBoolean(r["moty_movi_esto"]),
                Movimento_Devolucao_Venda = Convert.ToBoolean(r["moty_devo"]),
                Movimento_Devolucao_Compra = Convert.ToBoolean(r["moty_devo_compra"]),
                Movimento_Liberado_Usuario = Convert.ToInt32(r["Movimento_Liberado"]) == 1,
                Movimento_CFOP_Interno = r["moty_cfop_code"].ToString(),
                Movimento_CFOP_Interestadual = r["moty_cfop_oust"].ToString(),
                Movimento_CFOP_Exterior = r["moty_cfop_ouco"].ToString(),
                Movimento_Natureza = r["moty_cfop_desc"].ToString(),
                Destinatario_Existe = Convert.ToInt32(r["Destinatario_Existe"]) == 1,
                Destinatario_Nome = r["Destinatario_Nome"].ToString(),
                Destinatario_Status = r["Destinatario_Status"].ToString(),
                Destinatario_UF = r["Destinatario_UF"].ToString(),
                Destinatario_Pais = r["Destinatario_Pais"].ToString(),
                Destinatario_Consumidor_Final = Convert.ToBoolean(r["Consumidor_Final"]),
                Destinatario_Simples_Nacional = Convert.ToBoolean(r["Simples_Nacional"]),
                Destinatario_Retem_ISSQN = Convert.ToBoolean(r["Retem_ISSQN"]),
                Destinatario_SUFRAMA = r["SUFRAMA"].ToString(),
                Destinatario_Documento_1 = r["Documento_1"].ToString(),
                Destinatario_Documento_2 = r["Documento_2"].ToString(),
                Destinatario_Documento_3 = r["Documento_3"].ToString(),
                Destinatario_Telefone = r["Telefone"].ToString(),
                Destinatario_Logradouro = r["Logradouro"].ToString(),
                Destinatario_Numero = r["Numero"].ToString(),
                Destinatario_Complemento = r["Complemento"].ToString(),
                Destinatario_Bairro = r["Bairro"].ToString(),
                Destinatario_CEP = r["CEP"].ToString(),
                Destinatario_Cidade = r["Cidade"].ToString(),
                Movimento_Entrada = Convert.ToInt32(r["Movimento_Entrada"]) == 1,
                Movimento_Permite_Sem_Saldo = Convert.ToBoolean(r["moty_stock_negative"]),
                Movimento_Bloqueia_Sem_Saldo_Fisico = Convert.ToBoolean(r["moty_bloquear_lib_selo_sem_saldo_fisico"]),
                Almoxarifado_Sugerido = r["Almoxarifado_Sugerido"].ToString().Trim(),
                Almoxarifado_Padrao = r["Almoxarifado_Padrao"].ToString().Trim(),
                Almoxarifado_Existe = Convert.ToInt32(r["Almoxarifado_Existe"]) == 1,
                Almoxarifado_ID = Convert.ToInt32(r["Almoxarifado_ID"]),
                Almoxarifado_Descricao = r["Almoxarifado_Descricao"].ToString(),
                Almoxarifado_Terceiros = Convert.ToBoolean(r["Almoxarifado_Terceiros"]),
                Almoxarifado_Liberado = Convert.ToInt32(r["Almoxarifado_Liberado"]) == 1,
                Movimento_Controla_Remessas = Convert.ToBoolean(r["moty_controle_remessas"]),
                Almoxarifado_Remessa_Sugerido = r["Almoxarifado_Remessa_Sugerido"].ToString().Trim(),
                Almoxarifado_Remessa_Existe = Convert.ToInt32(r["Almoxarifado_Remessa_Existe"]) == 1,
                Almoxarifado_Remessa_Terceiros = Convert.ToInt32(r["Almoxarifado_Remessa_Terceiros"]) == 1,
                Almoxarifado_Remessa_Liberado = Convert.ToInt32(r["Almoxarifado_Remessa_Liberado"]) == 1,
                Almoxarifado_Remessa_ID = Convert.ToInt32(r["Almoxarifado_Remessa_ID"]),
                Almoxarifado_Remessa_Descricao = r["Almoxarifado_Remessa_Descricao"].ToString(),
                Movimento_Gera_Duplicata = Convert.ToBoolean(r["moty_gera_dupl"])
            };
        }
        /// <summary>
        /// Reports failure by returning an exception instead of throwing one. A null return means
        /// the save succeeded and resultado holds the saved invoice and its alerts. Any exception
        /// on the way, including database errors, is translated when possible and returned.
        /// </summary>
        public Exception Salvar(string sFonte, out Resultado_Gravacao resultado)
        {
            resultado = null;
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar a nota.");
                }
                // Validar produces both the restriction list and the alert messages carried into
                // the result.
                Exception exV = Validar(out List<BriveVan.Objetos.clsRestricoes_Item> lst, out List<string> lAl);
                if (exV != null)
                {
                    return exV;
                }
                // Every restriction except those that only require authorization blocks the save.
                // Their descriptions are joined as a dash list in one message.
                List<BriveVan.Objetos.clsRestricoes_Item> lBl = lst.Where(r => r.Situacao != BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao).ToList();
                if (lBl.Count > 0)
                {
                    return new MensagemInformativa_Exception("A nota fiscal não foi incluída:" + Environment.NewLine + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", lBl.Select(r => r.Descricao)));
                }
                Resultado_Gravacao res = new Resultado_Gravacao
                {
                    Alertas = lAl
                };
                // The titles are prepared before the transaction opens, and any alerts they
                // produce are added to the result's list.
                Tuple<Titulos_Nota, Titulos_Nota.Configuracao, List<Titulos_Nota.Parcela>> tPr = _Preparar_Titulos(res.Alertas);
                // The transaction depth is recorded before Begin, so the rollback loop unwinds
                // only transactions opened from here on. This includes any left open by inner
                // steps, while an outer caller's transaction stays intact.
                int gntTransacoesAberto = myConexao.Contador_Transacoes;
                try
                {
                    myConexao.Transacao_Begin();
                    _Gravar_Cabecalho(res);
                    List<Tuple<string, int, Calculo_Tributario_Item>> lsTuV = new List<Tuple<string, int, Calculo_Tributario_Item>>();
                    // The per-item tuples keep the order of myItens. They are passed on to the
                    // return links, the calculation and the stock movement.
                    foreach (Item_Nota objIt in myItens)
                    {
                        lsTuV.Add(_Gravar_Item(res.Nota_Pkey, objIt));
                    }
                    _Gravar_Grupos(res);
                    _Gravar_Intermediador(res);
                    _Gravar_Referencias(res);
                    _Gravar_Vinculos_Devolucao(lsTuV);
                    // Saves the calculated taxes for the new invoice ID against the written items,
                    // keeping the existing observations.
                    Nota_Fiscal_Propria_Recalculo dbCl = new Nota_Fiscal_Propria_Recalculo(mySessao, myConexao);
                    dbCl.Gravar_Calculo(res.Nota_ID, myCalculo, lsTuV, Nota_Fiscal_Propria_Recalculo.eObservacoes.Manter);
                    _Gravar_Acerto_Devolucao(res);
                    _Gravar_Titulos(res, tPr);
                    _Gravar_Ordem_Servico(res);
                    _Movimentar_Estoque(res, lsTuV);
                    _Registrar_Evento(res, sFonte);
                    myConexao.Transacao_Commit(false);
                }
                catch
                {
                    // Errors from the rollback are swallowed so that the rethrow below keeps the
                    // original exception and its stack.
                    try
                    {
                        while (myConexao.Contador_Transacoes > gntTransacoesAberto)
                        {
                            myConexao.Transacao_Rollback();
                        }
                    }
                    catch
                    {
                    }
                    throw;
                }
                // resultado is set only after the commit, so on any failure the caller gets null.
                resultado = res;
                return null;
            }
            catch (Exception ex)
            {
                // When the translation returns null, the original exception is returned unchanged.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }
        /// <summary>
        /// Inserts the invoice header and reads back the new ID and key into the result. It also
        /// stores the final-consumer indicator as actually saved, which _Gravar_Grupos later reads.
        /// </summary>
        private void _Gravar_Cabecalho(Resultado_Gravacao objResultado)
        {
            Stored_Procedure cmd = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Inclusao_Gravar_Cabecalho");
            _ = cmd.Adicionar_Parametro("@fiou_site", SqlDbType.Char, myCabecalho.Filial, false);
            _ = cmd.Adicionar_Parametro("@fiou_seri", SqlDbType.Char, (myCabecalho.Serie ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiou_moty_fkey", SqlDbType.Char, myCabecalho.Tipo_Movimento, false);
            _ = cmd.Adicionar_Parametro("@Destinatario_Tipo", SqlDbType.Char, myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Fornecedor ? "F" : "C", false);
            _ = cmd.Adicionar_Parametro("@Destinatario", SqlDbType.Char, myCabecalho.Destinatario, false);
            _ = cmd.Adicionar_Parametro("@fiou_sell_fkey", SqlDbType.Char, (myCabecalho.Vendedor ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiou_sell_fkey_efet", SqlDbType.Char, (myCabecalho.Vendedor_Efetivo ?? string.Empty).Trim(), false);
            // An unset emission date (DateTime.MinValue) is sent as NULL.
            _ = cmd.Adicionar_Parametro("@fiou_date", SqlDbType.DateTime, myCabecalho.Emissao == DateTime.MinValue ? DBNull.Value : (object)myCabecalho.Emissao, false);
            _ = cmd.Adicionar_Parametro("@fiou_deli_stat", SqlDbType.VarChar, (myCabecalho.UF_Destino ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiou_cust_suframa", SqlDbType.VarChar, (myCabecalho.SUFRAMA ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiex_nfe_indFinal", SqlDbType.Bit, myCabecalho.Indicador_Consumidor_Final.HasValue ? (object)myCabecalho.Indicador_Consumidor_Final.Value : DBNull.Value, false);
            _ = cmd.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao?.Usuario?.ID ?? string.Empty, false);
            // Situation "4" is kept and sends the typed number. Any other situation is saved as
            // "2" with a NULL number.
            _ = cmd.Adicionar_Parametro("@fiou_stat", SqlDbType.Char, myCabecalho.Situacao == "4" ? "4" : "2", false);
            _ = cmd.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, myCabecalho.Situacao == "4" ? (object)(myCabecalho.Numero ?? string.Empty).Trim() : DBNull.Value, false);
            // The payment condition is sent only when billing applies, the mode is by condition
            // and the condition is not empty. Otherwise it is sent as NULL.
            _ = cmd.Adicionar_Parametro("@fiou_tall_fkey", SqlDbType.Char, Cobranca_Aplicavel && myCobranca.Modo == eCobranca_Modo.Condicao && myCobranca.Condicao != string.Empty ? (object)myCobranca.Condicao : DBNull.Value, false);
            _ = cmd.Adicionar_Parametro("@Devolucao_Venda_ID", SqlDbType.Int, Devolucao_Venda_ID.HasValue ? (object)Devolucao_Venda_ID.Value : DBNull.Value, false);
            myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            DataRow r = cmd.Retorno_DataSet.Tables[0].Rows[0];
            objResultado.Nota_ID = Convert.ToInt32(r["fiou_id"]);
            objResultado.Nota_Pkey = r["fiou_pkey"].ToString();
            // A NULL or any value other than 1 counts as not final consumer.
            myIndicador_Consumidor_Final_Gravado = r["fiex_nfe_indFinal"] != DBNull.Value && Convert.ToInt32(r["fiex_nfe_indFinal"]) == 1;
        }
        /// <summary>
        /// Appends to the typed text each non-empty line of the engine text that is not already
        /// contained in it. Comparison is case-insensitive and ignores whitespace differences, and
        /// lines are joined with CRLF. Example: typed "Obs A" with engine "obs  a\nLinha B" gives
        /// "Obs A\r\nLinha B". Running it again adds nothing, and a line that is a substring of
        /// existing text is skipped as well.
        /// </summary>
        private static string _Mesclar(string sDigitado, string sMotor)
        {
            string sRes = (sDigitado ?? string.Empty).TrimEnd();
            foreach (string sLin in (sMotor ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string l = sLin.Trim();
                if (l != string.Empty && !_Normalizar(sRes).Contains(_Normalizar(l)))
                {
                    sRes = sRes == string.Empty ? l : sRes + "\r\n" + l;
                }
            }
            return sRes;
        }
        /// <summary>
        /// Uppercases with invariant culture, collapses each whitespace run to one space and trims.
        /// Example: "  a\t b " becomes "A B".
        /// </summary>
        private static string _Normalizar(string s)
        {
            return System.Text.RegularExpressions.Regex.Replace((s ?? string.Empty).ToUpperInvariant(), @"\s+", " ").Trim();
        }
        /// <summary>
        /// Completes the in-memory invoice with the new key, date, destination, sellers, consumer
        /// indicator, totals and merged observations. It then validates it with the shared invoice
        /// validation and saves it through the general save procedure. Any validation error throws,
        /// which makes Salvar roll back.
        /// </summary>
        private void _Gravar_Grupos(Resultado_Gravacao objResultado)
        {
            BriveVan.Objetos.clsNota_Fiscal_Propria nfp = myDados;
            nfp.Pkey = objResultado.Nota_Pkey;
            // Here only, an unset emission date falls back to the current time.
            nfp.Data_Emissao = myCabecalho.Emissao == DateTime.MinValue ? DateTime.Now : myCabecalho.Emissao;
            nfp.Destinatario_Gravado.UF = (myCabecalho.UF_Destino ?? string.Empty).Trim();
            nfp.Destinatario_Gravado.SUFRAMA = (myCabecalho.SUFRAMA ?? string.Empty).Trim();
            // The destination is filled only when no client or supplier is linked yet, so an
            // earlier fill is not redone.
            if (nfp.Destinatario.Cliente == null && nfp.Destinatario.Fornecedor == null)
            {
                _Preencher_Destinatario();
            }
            _Preencher_Vendedores();
            // Uses the indicator read back after the header insert, not the header's typed value.
            nfp.Nota_Fiscal_Eletronica.Indicador_Consumidor = myIndicador_Consumidor_Final_Gravado ? BriveVan.Objetos.clsNota_Fiscal_Eletronica.eindFinal.Consumidor_Final : BriveVan.Objetos.clsNota_Fiscal_Eletronica.eindFinal.Normal;
            nfp.Total_Nota = myCalculo.Total_Nota;
            nfp.Total_Frete = myCalculo.Total_Frete;
            nfp.Total_Seguro = myCalculo.Total_Seguro;
            nfp.Total_Despesas_Acessorias = myCalculo.Total_Despesas_Acessorias;
            nfp.Total_Desconto = myCalculo.Total_Desconto;
            nfp.DIFAL_vFCPUFDest = myCalculo.Partilha_vFCPUFDest;
            nfp.DIFAL_vICMSUFDest = myCalculo.Partilha_vICMSUFDest;
            nfp.DIFAL_vICMSUFRemet = myCalculo.Partilha_vICMSUFRemet;
            // The calculation's observations are merged into the existing text instead of
            // replacing it, so manual lines survive and repeated saves do not duplicate lines.
            nfp.Observacoes_infAdFisco = _Mesclar(nfp.Observacoes_infAdFisco, myCalculo.Observacao_1);
            nfp.Observacoes = _Mesclar(nfp.Observacoes, myCalculo.Observacao_2);
            // The validation also returns a row (rTr) that is needed later to build the header
            // parameters.
            List<string> lstErros = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria._Salvar_Validar(myConexao, nfp, out DataRow rTr);
            if (lstErros.Count > 0)
            {
                throw new MensagemInformativa_Exception("A nota fiscal não foi incluída:" + Environment.NewLine + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", lstErros));
            }
            Stored_Procedure cmd = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Salvar");
            _ = cmd.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, nfp.Pkey, false);
            _ = cmd.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao?.Usuario?.ID ?? string.Empty, false);
            _ = cmd.Adicionar_Parametro("@fiou_memo", SqlDbType.VarChar, (nfp.Observacoes ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiou_memo2", SqlDbType.VarChar, (nfp.Observacoes_2 ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiou_memo_interno", SqlDbType.VarChar, (nfp.Observacoes_Internas ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiex_memo_infAdFisco", SqlDbType.VarChar, (nfp.Observacoes_infAdFisco ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiex_memo_difal", SqlDbType.VarChar, (nfp.Observacoes_DIFAL ?? string.Empty).Trim(), false);
            BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria._Salvar_Parametros_Transporte(cmd, nfp);
            _ = cmd.Adicionar_Parametro("@fiou_sopo_fkey", SqlDbType.Char, (nfp.Tipo_Pedido_Venda_ID ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiou_arquivamento", SqlDbType.VarChar, (nfp.Arquivamento ?? string.Empty).Trim(), false);
            _ = cmd.Adicionar_Parametro("@fiou_tall_memo", SqlDbType.VarChar, (nfp.Observacoes_Fatura ?? string.Empty).Trim(), false);
            BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria._Salvar_Parametros_Cabecalho(cmd, nfp, rTr);
            myConexao.Carregar_Stored_Procedure(cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Alterou zero means the procedure updated nothing. Throwing here makes Salvar roll
            // back the whole transaction.
            if (Convert.ToInt32(cmd.Retorno_DataSet.Tables[0].Rows[0]["Alterou"]) == 0)
            {
                throw new MensagemInformativa_Exception("A nota fiscal mudou de situação durante a gravação. Nada foi gravado.");
            }
        }
    }
}
