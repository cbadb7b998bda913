/*
 * Supports delivering stock from consumption requisitions: it reads the configured outgoing
 * movement type, checks that requested quantities fit each warehouse's available balance,
 * identifies the requester on a facial-recognition device, records the delivery as an event and
 * prints the delivery protocol. The balance check groups lines by warehouse and product before
 * querying, so several lines of one product are compared against a single balance. Recognition
 * runs in two layers: the public method checks the requester's registration number and repeats
 * attempts on user confirmation, while the private one logs in to the device, waits for a fresh
 * access log and matches it to the requester. Device settings come from stored parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    internal static class clsRequisicao_Consumo_Entrega
    {
        /// <summary>
        /// Parameter key whose value is the primary key of the movement type used for outgoing
        /// deliveries, read by Pegar_Tipo_Movimento_Saida.
        /// </summary>
        public const string cntParametro_Saida = "ERP_REQ_CONS_SAIDA_MOTY";

        //-----------------------------------------------------------------------------------------------------
        public static clsTipo_Movimento Pegar_Tipo_Movimento_Saida(ConexaoSqlClient objConexao)
        {
            clsParametro objParametro = clsParametro.Pegar(objConexao, cntParametro_Saida, "");
            // Null is returned both when the parameter is blank and when no movement type loads
            // for that key, so callers must treat null as not configured.
            if (string.IsNullOrWhiteSpace(objParametro.Valor)) return null;
            clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
            objTipo_Movimento.Pkey = objParametro.Valor;
            if (!objTipo_Movimento.Carregar()) return null;
            return objTipo_Movimento;
        }

        //-----------------------------------------------------------------------------------------------------
        public static bool Validar_Saldo_Disponivel(List<Linha_Saldo> listLinhas, bool bPermitir_Movimentacao_Sem_Saldo, string sTipo_Movimento_Nome)
        {
            // When movement without balance is allowed, no lookup and no message happen at all.
            if (bPermitir_Movimentacao_Sem_Saldo) return true;
            Dictionary<string, decimal> dicQuantidade = new Dictionary<string, decimal>();
            Dictionary<string, string> dicProduto = new Dictionary<string, string>();
            foreach (Linha_Saldo objLinha in listLinhas)
            {
                // Lines with zero or negative quantity are skipped and never reach the balance
                // check.
                if (objLinha.Quantidade <= 0) continue;
                // The key joins the upper-cased warehouse key and the product key with a bar, e.g.
                // lines ("a1","P9",2) and ("A1","P9",3) both map to "A1|P9" and sum to 5, and only
                // the first line's product description is kept for messages; splitting the key
                // back apart relies on neither key holding a bar.
                string sChave = objLinha.Almoxarifado_Pkey.ToUpper() + "|" + objLinha.Produto_Pkey;
                if (dicQuantidade.ContainsKey(sChave)) dicQuantidade[sChave] += objLinha.Quantidade;
                else { dicQuantidade.Add(sChave, objLinha.Quantidade); dicProduto.Add(sChave, objLinha.Produto); }
            }
            StringBuilder strErros = new StringBuilder();
            ConexaoSqlClient objConexao = null;
            try
            {
                // The busy indicator covers the whole loop, and one connection serves every lookup
                // and is closed in finally; any exception is reported and turns the result into
                // false.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (KeyValuePair<string, decimal> par in dicQuantidade)
                {
                    string[] aChave = par.Key.Split('|');
                    clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
                    objAlmoxarifado.Pkey = aChave[0];
                    clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual); objProduto.Pkey = aChave[1];
                    // The summed quantity of all lines for this warehouse and product is compared,
                    // not each line on its own.
                    decimal dSaldo = objAlmoxarifado.Pegar_Saldo_Disponivel(objProduto);
                    if (par.Value > dSaldo)
                    {
                        // The warehouse is loaded only on a shortage, to get its description for
                        // the message.
                        objAlmoxarifado.Carregar();
                        // Quantities are shown with digit grouping and up to four decimal places.
                        strErros.AppendLine(string.Format(Idiomas.Mensagens_Telas.frmRequisicao_Consumo_Movimentar__Linha_Saldo_Insuficiente, dicProduto[par.Key], objAlmoxarifado.Descricao.Trim(), par.Value.ToString("#,##0.####"), dSaldo.ToString("#,##0.####")));
                    }
                }
            }
            catch (Exception e) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(e); return false; }
            finally { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); Util.Trabalho.Descansar(); }
            // All shortages are gathered into one warning that names the movement type, so the
            // method returns true only when no pair fell short.
            if (strErros.Length == 0) return true;
            Util.Mensagem.Exibir_Aviso(string.Format(Idiomas.Mensagens_Telas.frmRequisicao_Consumo_Movimentar__Saldo_Insuficiente, sTipo_Movimento_Nome, strErros.ToString().TrimEnd()));
            return false;
        }

        //-----------------------------------------------------------------------------------------------------
        public static clsIDFace_Settings Pegar_Configuracao_EPI()
        {
            // The connection is closed in finally whether settings are returned, null is returned
            // or a parameter lookup throws.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                string sValor_Host = clsParametro.Pegar(objConexao, "ERP_CONTROLID_HOST", "").Valor;
                if (string.IsNullOrWhiteSpace(sValor_Host)) return null;
                // suporta múltiplas entradas "KEY_host;KEY_host2" — pega apenas as com prefixo EPI_
                string sHost = null;
                // Only the first entry starting with "EPI_" in any case counts, and its host is
                // the trimmed text after those four characters, e.g. "ABC_hostA; epi_hostB" yields
                // "hostB".
                foreach (var sItem in sValor_Host.Split(';')) { var s = sItem.Trim(); if (s.StartsWith("EPI_", StringComparison.OrdinalIgnoreCase)) { sHost = s.Substring(4).Trim(); break; } }
                // An entry that is just "EPI_" leaves an empty host and also returns null.
                if (string.IsNullOrWhiteSpace(sHost)) return null;
                // The port falls back to 80 when the parameter is empty or not an integer.
                int iPort = int.TryParse(clsParametro.Pegar(objConexao, "ERP_CONTROLID_PORT", "").Valor, out int port) ? port : 80;
                return new clsIDFace_Settings
                {
                    Host = sHost,
                    Port = iPort,
                    Username = clsParametro.Pegar(objConexao, "ERP_CONTROLID_USER", "").Valor,
                    Password = clsParametro.Pegar(objConexao, "ERP_CONTROLID_PASS", "").Valor
                };
            }
            finally { objConexao.Fechar(); }
        }

        //-----------------------------------------------------------------------------------------------------
        // Confirma o colaborador selecionado e valida o EPI:
        //   - sem matrícula no Atmos => aviso e retorna vazio
        //   - EPI liberado => usa a matrícula do Atmos e valida se TEM o cadastro (via dispositivo) 
        //   - EPI não reconhecido => pergunta se deve tentar novamente
        public static async Task<(bool bReconhecido, int iEventoId, int iUsuarioId, string sUsuarioNome)> Reconhecer_Requisitante_Async(clsIDFace_Settings settings, clsFuncionario objRequisitante, LabelControl objLabel_Status)
        {
            // Failure result: not recognized, zero event and user ids, empty name.
            var vazio = (false, 0, 0, string.Empty);
            // A null requester gives an empty registration and so takes the warning path below.
            string sMatricula_EPI = objRequisitante?.Matricula ?? string.Empty;
            string sNome_Requisitor = objRequisitante?.Nome ?? string.Empty;

            // Colaborador sem matrícula no cadastro do Atmos
            if (string.IsNullOrWhiteSpace(sMatricula_EPI))
            {
                string sNome = string.IsNullOrWhiteSpace(sNome_Requisitor) ? "" : $" \"{sNome_Requisitor}\"";
                Util.Mensagem.Exibir_Aviso($"Matrícula do requisitor{sNome} não encontrada. Verifique se está cadastrada no Atmos e no dispositivo iDFace EPI.");
                return vazio;
            }

            // Each attempt is a full device session; the loop repeats until a recognition succeeds
            // or the user answers No, so any other dialog result retries.
            do
            {
                var resultado = await Verificar_Acesso_EPI_Async(settings, sMatricula_EPI, objLabel_Status);
                if (resultado.bReconhecido)
                    return resultado;

            } while (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Usuário não reconhecido. Deseja tentar novamente?") != DialogResult.No);

            return vazio;
        }

        //-----------------------------------------------------------------------------------------------------
        private static async Task<(bool bReconhecido, int iEventoId, int iUsuarioId, string sUsuarioNome)> Verificar_Acesso_EPI_Async(clsIDFace_Settings settings, string sMatricula_Requisitor, LabelControl objLabel_Status)
        {
            var vazio = (false, 0, 0, string.Empty);

            // The label text is saved so finally can restore it, while the colour is reset to a
            // fixed colour rather than the one it had.
            string sTextoOriginal = objLabel_Status?.Text;

            try
            {
                if (objLabel_Status != null)
                {
                    objLabel_Status.Text = $"iDFace EPI: {settings.Host}   |   Aguardando reconhecimento facial...";
                    objLabel_Status.Appearance.ForeColor = Color.DarkOrange;
                }

                Util.Trabalho.Iniciar($"iDFace EPI: {settings.Host} - Aguardando reconhecimento facial...", true);

                // One 30-second token bounds login, user fetch and the waiting loop together; its
                // expiry surfaces as OperationCanceledException and is caught below as a plain
                // failure without a message.
                using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
                {
                    using (var service = new clsIDFace_Service(settings))
                    {
                        if (!await service.LoginAsync(cts.Token))
                        {
                            Util.Mensagem.Exibir_Aviso("Não foi possível conectar ao dispositivo de reconhecimento facial EPI.");
                            return vazio;
                        }

                        // The user list is fetched once per attempt and used to map event user ids
                        // to registration numbers.
                        var users = await service.GetUsersAsync(cts.Token);

                        // Descarta logs antigos antes de iniciar escuta
                        await service.PollAccessLogsAsync(cts.Token);

                        // Polls every two seconds; the first event of a non-empty batch decides
                        // the attempt, because every branch inside the loop returns.
                        while (!cts.Token.IsCancellationRequested)
                        {
                            await Task.Delay(2000, cts.Token);

                            var logs = await service.PollAccessLogsAsync(cts.Token);
                            foreach (var ev in logs)
                            {
                                if (!ev.IsGranted) return vazio; // negado, deixa retryar

                                // The event is matched by device user id, then the registration
                                // numbers are compared after trimming and must be equal exactly,
                                // including case.
                                var usuario = users.FirstOrDefault(u => u.Id == ev.UserId);
                                if (usuario == null)
                                {
                                    Util.Mensagem.Exibir_Aviso($"Usuário reconhecido pelo dispositivo (ID: {ev.UserId}), mas não encontrado no cadastro do iDFace EPI.\nVerifique se o usuário está cadastrado no dispositivo.");
                                    return vazio;
                                }

                                if (string.IsNullOrWhiteSpace(usuario.Registration))
                                {
                                    Util.Mensagem.Exibir_Aviso($"Usuário \"{usuario.Name}\" reconhecido pelo dispositivo, mas sem matrícula cadastrada no iDFace EPI.\nCadastre a matrícula no dispositivo para liberar o consumo.");
                                    return vazio;
                                }

                                if (usuario.Registration.Trim() != sMatricula_Requisitor.Trim())
                                {
                                    Util.Mensagem.Exibir_Aviso($"Usuário \"{usuario.Name}\" (matrícula {usuario.Registration}) reconhecido pelo dispositivo, mas não corresponde ao requisitor da solicitação (matrícula {sMatricula_Requisitor}).");
                                    return vazio;
                                }

                                // usuario.Registration == sMatricula_Requisitor (matching por matrícula EPI)
                                return (true, ev.Id, ev.UserId, usuario.Name ?? string.Empty);
                            }
                        }
                        return vazio;
                    }
                }
            }
            catch (OperationCanceledException) { return vazio; }
            catch (Exception e) { Util.Erros.Processar_Erro(e); return vazio; }
            finally
            {
                // Runs on every exit path, including the early returns inside the using blocks and
                // the caught exceptions.
                Util.Trabalho.Descansar();
                if (objLabel_Status != null)
                {
                    objLabel_Status.Text = sTextoOriginal;
                    objLabel_Status.Appearance.ForeColor = Color.DarkSlateBlue;
                }
            }
        }

        //-----------------------------------------------------------------------------------------------------
        public static void Gravar_Log_Acesso_EPI(ConexaoSqlClient objConexao, string sFonte, string sRqcsm_id, string sRcsit_id, decimal dQtd, string sMatricula, string sNome, int iEventoId, int iUsuarioId, string sUsuarioNome, string sHost, bool bUsarIDFace, string sProdutoCodigo, string sProdutoDescricao)
        {
            // Builds one event where the document is the requisition id and the key info the item
            // id; both the notes text and the event type switch on whether facial recognition was
            // used.
            clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();
            objParams.Documento       = sRqcsm_id;
            objParams.Info_Chave      = sRcsit_id;
            objParams.Fonte           = sFonte;
            // A blank registration number is written as not found instead of being left empty.
            string sParteEPI = string.IsNullOrWhiteSpace(sMatricula) ? $"Requisitor: {sNome} (Matrícula não encontrada)" : $"Requisitor: {sNome} (Matrícula: {sMatricula})";
            objParams.Info_Observacoes = bUsarIDFace
                ? $"Produto: {sProdutoCodigo} - {sProdutoDescricao} | Qtd: {dQtd} | {sParteEPI} | " +
                  $"IDFace Evento: {iEventoId} | Usuário: {sUsuarioNome} (ID: {iUsuarioId}) | " +
                  $"Dispositivo: {sHost}"
                : $"Produto: {sProdutoCodigo} - {sProdutoDescricao} | Qtd: {dQtd} | {sParteEPI} | " +
                  $"Impressão local (assinatura manual), não passou pelo reconhecimento facial iDFace. " +
                  $"Dispositivo configurado: {sHost}";
            // The caller's connection is used as given and is not closed here.
            clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, bUsarIDFace ? eEventos.IDFace_EPI_Consumo_Liberado : eEventos.IDFace_EPI_Consumo_Assinatura_Manual, objParams);
        }

        //-----------------------------------------------------------------------------------------------------
        public static void Imprimir_Protocolo_Entrega(ConexaoSqlClient objConexao, int iLote_Baixa)
        {
            // Runs the procedure for the batch and opens one report per returned row, e.g. batch
            // 57 with rows for requisitions 10 and 11 opens two reports.
            Util.Trabalho.Iniciar(true);
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_frmRequisicao_Consumo_Movimentar_Imprimir_Protocolo_Entrega");
            objStored.Adicionar_Parametro("@rcitm_lote_baixa", SqlDbType.Int, iLote_Baixa, false);
            objConexao.Carregar_Stored_Procedure(objStored);
            foreach (DataRow objLinha in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objCrystalReports = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                // Doubled braces in the format string produce the literal braces of the report
                // field references, e.g. "{Requisicao_Consumo.rqcsm_id}=10 and
                // {Requisicao_Consumo_Item_Movimento.rcitm_lote_baixa}=57".
                objCrystalReports.CALTARIX_SelectionFormula = string.Format("{{Requisicao_Consumo.rqcsm_id}}={0} and {{Requisicao_Consumo_Item_Movimento.rcitm_lote_baixa}}={1}", objLinha["rcsit_rqcsm_id"], iLote_Baixa);
                // Rendering returns an exception instead of throwing; a non-null one is reported
                // and the loop goes on with the next row.
                Exception objException = objCrystalReports.CALTARIX_Renderizar_e_Exibir("Requisicao_Consumo_Movimentacao.rpt", "");
                Util.Trabalho.Descansar();
                if (objException != null) { Util.Erros.Processar_Erro(objException); }
            }
        }

        //-----------------------------------------------------------------------------------------------------
        public class Linha_Saldo
        {
            /// <summary>
            /// Compared without regard to case in the grouping key, since it is upper-cased there.
            /// </summary>
            public string Almoxarifado_Pkey { get; set; }
            public string Produto_Pkey { get; set; }
            public string Produto { get; set; }
            /// <summary>
            /// Only positive values count toward the balance check.
            /// </summary>
            public decimal Quantidade { get; set; }
        }
    }
}
