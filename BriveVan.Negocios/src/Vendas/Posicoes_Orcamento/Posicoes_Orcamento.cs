/*
 * Keeps the catalogue of budget positions: reads them for a grid or one at a time, validates and
 * saves them, deletes unused ones, and logs each change as a security event. Each data method
 * takes an optional connection. When none is passed, it opens its own from the logon string and
 * closes only that one in its finally block. Salvar and Excluir first call Carregar on the same
 * connection, then run their stored procedure and the event inside one transaction that is rolled
 * back when an error is thrown. Business-rule problems come back as a returned
 * MensagemInformativa_Exception, while other errors are rethrown. Colours are held as ARGB in
 * Posicao and converted to and from the Win32 layout at the database edge.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Posicoes_Orcamento
{
    /// <summary>
    /// As posições que o orçamento (ORC) assume no fluxo de negócio.
    /// </summary>
    public static class Posicoes_Orcamento
    {
        /// <summary>
        /// Tamanho máximo do nome da posição.
        /// </summary>
        public const Int32 cntTamanho_Nome = 40;

        /// <summary>
        /// Maior prazo de próxima ação, em dias.
        /// </summary>
        public const Int32 cntProxima_Acao_Dias_Maximo = 255;

        /// <summary>
        /// O banco guarda a cor no formato win32 (00BBGGRR) pelo bupo_color. O argb (AARRGGBB) fica
        /// no bupo_cor_argb e é o que a interface usa. A troca de formato é bit a bit, nos dois sentidos.
        /// </summary>
        public static Int32? Win32_Para_Argb(Double dWin32)
        {
            // Anything outside 0 to 0xFFFFFF (16777215) cannot be a 00BBGGRR value, so null is
            // returned, and Carregar then leaves the position without a colour.
            if (dWin32 < 0.0 || dWin32 > 16777215.0)
            {
                return null;
            }

            // Convert.ToInt32 rounds a fractional value to the nearest integer before the bytes
            // are split.
            Int32 iWin32 = Convert.ToInt32(dWin32);
            // Example: 16744512 is 0x00FF8040, giving R 0x40, G 0x80 and B 0xFF.
            Int32 iR = iWin32 & 0xFF;
            Int32 iG = (iWin32 >> 8) & 0xFF;
            Int32 iB = (iWin32 >> 16) & 0xFF;

            // Alpha is forced to 0xFF and the red and blue bytes swap places, so the example
            // becomes 0xFF4080FF. unchecked is needed because 0xFF000000 does not fit a signed
            // Int32 constant.
            return unchecked((Int32)0xFF000000) | (iR << 16) | (iG << 8) | iB;
        }

        /// <summary>
        /// Troca a cor do argb para o win32 antes de gravar.
        /// </summary>
        public static Int32 Argb_Para_Win32(Int32 iArgb)
        {
            // Alpha is dropped by taking only the three low bytes, so 0xFF4080FF gives R 0x40, G
            // 0x80 and B 0xFF.
            Int32 iR = (iArgb >> 16) & 0xFF;
            Int32 iG = (iArgb >> 8) & 0xFF;
            Int32 iB = iArgb & 0xFF;

            // Blue goes to the high byte, so the example yields 0x00FF8040 (16744512).
            // Win32_Para_Argb turns that back into the same colour with full alpha.
            return iR | (iG << 8) | (iB << 16);
        }

        /// <summary>
        /// Lista todas as posições (ativas e inativas) com a quantidade de orçamentos e do histórico.
        /// </summary>
        public static Exception Atualizar_Grid(out DataTable dados, ConexaoSqlClient objConexao = null)
        {
            // Assigned up front because the out parameter must be set on every normal return path.
            dados = null;
            // Marks that the connection was created here, so the finally block closes only a
            // connection this method owns.
            Boolean bTemPropria = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bTemPropria = true;
                }

                Stored_Procedure spCarregar = new Stored_Procedure("sp_Negocios_Posicoes_Orcamento_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(spCarregar);

                // Only the first table of the result set is handed back.
                dados = spCarregar.Retorno_DataSet.Tables[0];

                return null;
            }
            catch
            {
                // Errors are rethrown rather than returned, so this method returns null whenever
                // it returns at all.
                throw;
            }
            finally
            {
                // Closes only a connection created by this method, and only while it is still
                // open; a caller's connection is left as it was.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTemPropria)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Traz a posição com as regras e as quantidades de orçamento e de histórico.
        /// </summary>
        public static Exception Carregar(String sID, out Posicao posicao, ConexaoSqlClient objConexao = null)
        {
            // Stays null on every path that does not find the row.
            posicao = null;
            Boolean bTemPropria = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bTemPropria = true;
                }

                Stored_Procedure spCarregar = new Stored_Procedure("sp_Negocios_Posicoes_Orcamento_Carregar");
                // The key is passed as a Char parameter, and an unknown key simply yields no rows
                // and the message below.
                spCarregar.Adicionar_Parametro("@bupo_pkey", SqlDbType.Char, sID, false);
                objConexao.Carregar_Stored_Procedure(spCarregar);

                // A missing row is a normal outcome, reported by returning the message rather than
                // throwing, so Salvar and Excluir can pass it straight back to their callers.
                if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("A posição de orçamento não foi encontrada. Ela pode ter sido excluída por outro usuário.");
                }

                DataRow xRow = spCarregar.Retorno_DataSet.Tables[0].Rows[0];

                // The ARGB column wins when present; otherwise the Win32 column is converted, and
                // with neither the colour stays null. Codigo, Nome and Grupo_Nome are trimmed, and
                // a null group key becomes an empty Grupo_ID, which _Mudancas shows as all users.
                posicao = new Posicao()
                {
                    ID = xRow["bupo_pkey"].ToString(),
                    Codigo = xRow["bupo_code"].ToString().Trim(),
                    Nome = xRow["bupo_desc"].ToString().Trim(),
                    Cor_Argb = (xRow["bupo_cor_argb"] != DBNull.Value
                        ? Convert.ToInt32(xRow["bupo_cor_argb"])
                        : (xRow["bupo_color"] != DBNull.Value
                            ? Win32_Para_Argb(Convert.ToDouble(xRow["bupo_color"]))
                            : (Int32?)null)),
                    Aberto = Convert.ToBoolean(xRow["bupo_sebu_aberto"]),
                    Parcial = Convert.ToBoolean(xRow["bupo_sebu_parcial"]),
                    Fechado = Convert.ToBoolean(xRow["bupo_sebu_fechado"]),
                    Revisado = Convert.ToBoolean(xRow["bupo_sebu_revisado"]),
                    Final_Bloqueada = Convert.ToBoolean(xRow["bupo_posicao_final_bloqueada"]),
                    Bloquear_Uso_Manual = Convert.ToBoolean(xRow["bupo_bloquear_uso_manual"]),
                    Inativa = Convert.ToBoolean(xRow["bupo_inativo"]),
                    Exige_Proxima_Acao = Convert.ToBoolean(xRow["bupo_exige_proxima_acao"]),
                    Proxima_Acao_Dias = Convert.ToInt32(xRow["bupo_proxima_acao_dias"]),
                    Exige_Observacao = Convert.ToBoolean(xRow["bupo_exige_observacao"]),
                    Exige_Email = Convert.ToBoolean(xRow["bupo_exige_email"]),
                    Exige_Telefone = Convert.ToBoolean(xRow["bupo_exige_telefone"]),
                    Exige_Concorrente = Convert.ToBoolean(xRow["bupo_exige_perda_concorrente"]),
                    Exige_Motivo_Perda = Convert.ToBoolean(xRow["bupo_exige_perda_motivo"]),
                    Exige_Autorizacao = Convert.ToBoolean(xRow["bupo_exige_senha"]),
                    Grupo_ID = (xRow["bupo_cgrp_fkey"] == DBNull.Value ? String.Empty : xRow["bupo_cgrp_fkey"].ToString()),
                    Grupo_Nome = xRow["grupo_nome"].ToString().Trim(),
                    Qtd_Orcamentos = Convert.ToInt32(xRow["qtd_orcamentos"]),
                    Qtd_Historico = Convert.ToInt32(xRow["qtd_historico"])
                };

                return null;
            }
            catch
            {
                // Errors are rethrown; only the not-found case is returned as a value.
                throw;
            }
            finally
            {
                // Because only owned connections are closed, Salvar and Excluir can call this on
                // their own connection and keep using it afterwards.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTemPropria)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, returning a message instead of
        /// throwing; null means the position is valid. posicao must not be null, since its Nome is
        /// read directly.
        /// </summary>
        public static Exception Validar(Posicao posicao)
        {
            if (posicao.Nome.IsNullOrWhiteSpace())
            {
                return new MensagemInformativa_Exception("Informe o nome da posição.");
            }

            // Length is measured after trimming, matching what Salvar stores. A 45-character name
            // yields a message quoting 45 and the limit of 40.
            if (posicao.Nome.Trim().Length > cntTamanho_Nome)
            {
                return new MensagemInformativa_Exception("O nome tem " + posicao.Nome.Trim().Length + " caracteres. Reduza para até " + cntTamanho_Nome + ".");
            }

            // Only this pair is mutually exclusive; Aberto and Revisado are not checked against
            // anything.
            if (posicao.Parcial && posicao.Fechado)
            {
                return new MensagemInformativa_Exception("A posição não pode ser de orçamento parcialmente fechado e totalmente fechado ao mesmo tempo. Desmarque uma das duas.");
            }

            // Zero is allowed and, as the message says, leaves the next-action date free.
            if (posicao.Proxima_Acao_Dias < 0 || posicao.Proxima_Acao_Dias > cntProxima_Acao_Dias_Maximo)
            {
                return new MensagemInformativa_Exception("Os dias da próxima ação vão de 0 a " + cntProxima_Acao_Dias_Maximo + ". Informe 0 para deixar a data livre.");
            }

            return null;
        }

        /// <summary>
        /// Validation runs before any connection is opened, so an invalid position is rejected
        /// without touching the database.
        /// </summary>
        public static Exception Salvar(Posicao posicao, ConexaoSqlClient objConexao = null)
        {
            Boolean bTemPropria = false;
            Boolean bTemTransacao = false;

            try
            {
                Exception xValidacao = Validar(posicao);
                if (xValidacao != null) return xValidacao;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bTemPropria = true;
                }

                // O antes serve para gravar no histórico só o que mudou.
                Posicao posicaoAntes = null;
                // An empty ID marks a new position, and in that case DBNull is sent as the key.
                Boolean bNovo = posicao.ID.IsNullOrWhiteSpace();
                if (bNovo == false)
                {
                    // Loaded on the same connection before the transaction starts. If the position
                    // has been deleted meanwhile, the not-found message is returned and nothing is
                    // written.
                    xValidacao = Carregar(posicao.ID, out posicaoAntes, objConexao);
                    if (xValidacao != null) return xValidacao;
                }

                // The flag is set right after Begin so the catch block rolls back only a
                // transaction that actually started.
                objConexao.Transacao_Begin();
                bTemTransacao = true;

                Stored_Procedure spSalvar = new Stored_Procedure("sp_Negocios_Posicoes_Orcamento_Salvar");
                spSalvar.Adicionar_Parametro("@bupo_pkey", SqlDbType.Char, (bNovo ? DBNull.Value : (Object)posicao.ID), false);
                spSalvar.Adicionar_Parametro("@bupo_desc", SqlDbType.VarChar, posicao.Nome.Trim(), false);
                // Both colour layouts are sent from the same ARGB value, so the two columns agree.
                // With no colour, both go as DBNull.
                spSalvar.Adicionar_Parametro("@bupo_cor_argb", SqlDbType.Int, (posicao.Cor_Argb.HasValue ? (Object)posicao.Cor_Argb.Value : DBNull.Value), false);
                spSalvar.Adicionar_Parametro("@bupo_cor_win32", SqlDbType.Int, (posicao.Cor_Argb.HasValue ? (Object)Argb_Para_Win32(posicao.Cor_Argb.Value) : DBNull.Value), false);
                spSalvar.Adicionar_Parametro("@bupo_sebu_aberto", SqlDbType.Bit, posicao.Aberto, false);
                spSalvar.Adicionar_Parametro("@bupo_sebu_parcial", SqlDbType.Bit, posicao.Parcial, false);
                spSalvar.Adicionar_Parametro("@bupo_sebu_fechado", SqlDbType.Bit, posicao.Fechado, false);
                spSalvar.Adicionar_Parametro("@bupo_sebu_revisado", SqlDbType.Bit, posicao.Revisado, false);
                spSalvar.Adicionar_Parametro("@bupo_posicao_final_bloqueada", SqlDbType.Bit, posicao.Final_Bloqueada, false);
                spSalvar.Adicionar_Parametro("@bupo_bloquear_uso_manual", SqlDbType.Bit, posicao.Bloquear_Uso_Manual, false);
                spSalvar.Adicionar_Parametro("@bupo_inativo", SqlDbType.Bit, posicao.Inativa, false);
                spSalvar.Adicionar_Parametro("@bupo_exige_proxima_acao", SqlDbType.Bit, posicao.Exige_Proxima_Acao, false);
                // Validar has already kept the days within 0 to 255, the TinyInt range.
                spSalvar.Adicionar_Parametro("@bupo_proxima_acao_dias", SqlDbType.TinyInt, posicao.Proxima_Acao_Dias, false);
                spSalvar.Adicionar_Parametro("@bupo_exige_observacao", SqlDbType.Bit, posicao.Exige_Observacao, false);
                spSalvar.Adicionar_Parametro("@bupo_exige_email", SqlDbType.Bit, posicao.Exige_Email, false);
                spSalvar.Adicionar_Parametro("@bupo_exige_telefone", SqlDbType.Bit, posicao.Exige_Telefone, false);
                spSalvar.Adicionar_Parametro("@bupo_exige_perda_concorrente", SqlDbType.Bit, posicao.Exige_Concorrente, false);
                spSalvar.Adicionar_Parametro("@bupo_exige_perda_motivo", SqlDbType.Bit, posicao.Exige_Motivo_Perda, false);
                spSalvar.Adicionar_Parametro("@bupo_exige_senha", SqlDbType.Bit, posicao.Exige_Autorizacao, false);
                // Guid.Parse throws FormatException for a Grupo_ID that is not a GUID, and the
                // catch block then rolls back and rethrows.
                spSalvar.Adicionar_Parametro("@bupo_cgrp_fkey", SqlDbType.UniqueIdentifier, (posicao.Grupo_ID.IsNullOrWhiteSpace() ? DBNull.Value : (Object)Guid.Parse(posicao.Grupo_ID)), false);

                objConexao.Carregar_Stored_Procedure(spSalvar);

                // The key is read from the first row the procedure returns, so a new position
                // receives its generated key here.
                posicao.ID = spSalvar.Retorno_DataSet.Tables[0].Rows[0]["bupo_pkey"].ToString();

                // The code is the key without its first two characters. ID, Codigo and the trimmed
                // Nome are written back into the caller's object.
                posicao.Codigo = posicao.ID.Substring(2);
                posicao.Nome = posicao.Nome.Trim();

                Posicao posicaoDepois;
                // Reloaded inside the transaction so the change list compares stored values,
                // including Grupo_Nome, which only Carregar fills.
                xValidacao = Carregar(posicao.ID, out posicaoDepois, objConexao);
                // Thrown rather than returned, so the catch block rolls the save back when the
                // reload fails.
                if (xValidacao != null) throw xValidacao;

                List<String> listaMudancas = _Mudancas(posicaoAntes, posicaoDepois);
                // A new position is always logged. An edit is logged only when at least one
                // compared field changed, so a save without changes leaves no event.
                if (bNovo || listaMudancas.Count > 0)
                {
                    _Registrar_Evento(objConexao, posicaoDepois, (bNovo ? "Incluida" : "Alterada"), listaMudancas);
                }

                // If the commit itself throws, the flag is still set and the catch block attempts
                // a rollback.
                objConexao.Transacao_Commit(false);
                bTemTransacao = false;

                return null;
            }
            catch
            {
                // A rollback needs the connection still open and a started transaction; otherwise
                // the error is simply rethrown.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTemTransacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTemPropria)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// The position is loaded first on the same connection, so a missing one returns Carregar's
        /// not-found message.
        /// </summary>
        public static Exception Excluir(String sID, ConexaoSqlClient objConexao = null)
        {
            Boolean bTemPropria = false;
            Boolean bTemTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bTemPropria = true;
                }

                Posicao posicao;
                Exception xException = Carregar(sID, out posicao, objConexao);
                if (xException != null) return xException;

                // A position used by any budget or history record cannot be removed, and the
                // message names both counts and points to marking it Inativa instead. For example,
                // 3 budgets and 0 history rows still block the delete.
                if (posicao.Qtd_Orcamentos > 0 || posicao.Qtd_Historico > 0)
                {
                    return new MensagemInformativa_Exception("A posição " + posicao.Codigo + " - " + posicao.Nome + " está em " + posicao.Qtd_Orcamentos + " orçamento(s) e em " + posicao.Qtd_Historico
                        + " registro(s) do histórico, e não pode ser excluída. Para que ela não seja mais usada, marque Inativa nos detalhes.");
                }

                objConexao.Transacao_Begin();
                bTemTransacao = true;

                Stored_Procedure spExcluir = new Stored_Procedure("sp_Negocios_Posicoes_Orcamento_Excluir");
                spExcluir.Adicionar_Parametro("@bupo_pkey", SqlDbType.Char, sID, false);
                // Executar_Stored_Procedure is used here because no result set is read back.
                objConexao.Executar_Stored_Procedure(spExcluir);

                // The event uses the data loaded before the delete, with an empty change list. If
                // logging throws, the catch block rolls the transaction back along with the
                // delete.
                _Registrar_Evento(objConexao, posicao, "Excluida", new List<String>());

                objConexao.Transacao_Commit(false);
                bTemTransacao = false;

                return null;
            }
            catch
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTemTransacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTemPropria)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Builds one "Campo: antes -&gt; depois" line per field whose text form differs. When
        /// antes is null, as for a new position, a blank Posicao stands in, so only fields that
        /// differ from the defaults are listed: a non-empty name, true flags, non-zero days, a
        /// colour and a chosen group.
        /// </summary>
        private static List<String> _Mudancas(Posicao antes, Posicao depois)
        {
            List<String> mudancas = new List<String>();
            Posicao oldPosicao = antes ?? new Posicao();

            // Values are compared through their _Texto form, so names that differ only in outer
            // spaces count as unchanged.
            Action<String, Object, Object> comparar = (sCampo, oAntes, oDepois) =>
            {
                String sAntes = _Texto(oAntes);
                String sDepois = _Texto(oDepois);
                if (sAntes != sDepois)
                {
                    mudancas.Add(sCampo + ": " + sAntes + " -> " + sDepois);
                }
            };

            comparar("Nome", oldPosicao.Nome, depois.Nome);
            // Alpha is masked off and the colour is shown as #RRGGBB, so 0xFF4080FF prints as
            // #4080FF and a change only in alpha is not reported.
            comparar("Cor", (oldPosicao.Cor_Argb.HasValue ? "#" + (oldPosicao.Cor_Argb.Value & 0xFFFFFF).ToString("X6") : String.Empty),
                (depois.Cor_Argb.HasValue ? "#" + (depois.Cor_Argb.Value & 0xFFFFFF).ToString("X6") : String.Empty));
            comparar("Aberto", oldPosicao.Aberto, depois.Aberto);
            comparar("Parcial", oldPosicao.Parcial, depois.Parcial);
            comparar("Fechado", oldPosicao.Fechado, depois.Fechado);
            comparar("Revisado", oldPosicao.Revisado, depois.Revisado);
            comparar("Posição final bloqueada", oldPosicao.Final_Bloqueada, depois.Final_Bloqueada);
            comparar("Bloquear uso manual", oldPosicao.Bloquear_Uso_Manual, depois.Bloquear_Uso_Manual);
            comparar("Inativa", oldPosicao.Inativa, depois.Inativa);
            comparar("Exige próxima ação", oldPosicao.Exige_Proxima_Acao, depois.Exige_Proxima_Acao);
            comparar("Dias da próxima ação", oldPosicao.Proxima_Acao_Dias, depois.Proxima_Acao_Dias);
            comparar("Exige observação", oldPosicao.Exige_Observacao, depois.Exige_Observacao);
            comparar("Exige e-mail", oldPosicao.Exige_Email, depois.Exige_Email);
            comparar("Exige telefone", oldPosicao.Exige_Telefone, depois.Exige_Telefone);
            comparar("Exige concorrente", oldPosicao.Exige_Concorrente, depois.Exige_Concorrente);
            comparar("Exige motivo da perda", oldPosicao.Exige_Motivo_Perda, depois.Exige_Motivo_Perda);
            comparar("Exige autorização", oldPosicao.Exige_Autorizacao, depois.Exige_Autorizacao);
            comparar("Grupo de usuários",
                (oldPosicao.Grupo_ID.IsNullOrWhiteSpace() ? "Todos os usuários" : oldPosicao.Grupo_Nome),
                (depois.Grupo_ID.IsNullOrWhiteSpace() ? "Todos os usuários" : depois.Grupo_Nome));

            return mudancas;
        }

        /// <summary>
        /// Null becomes an empty string and a Boolean becomes Sim or Não. Everything else is
        /// trimmed ToString output, so the Int32 days print as plain digits.
        /// </summary>
        private static String _Texto(Object o)
        {
            if (o == null) return String.Empty;
            if (o is Boolean) return (((Boolean)o) ? "Sim" : "Não");

            return o.ToString().Trim();
        }

        private static void _Registrar_Evento(ConexaoSqlClient objConexao, Posicao posicao, String sAcao, List<String> mudancas)
        {
            // The first line identifies the position as "Posição code - name", and each change
            // follows on its own line, joined with Environment.NewLine.
            List<String> listaDescricao = new List<String>() { "Posição " + posicao.Codigo + " - " + posicao.Nome };
            listaDescricao.AddRange(mudancas);

            // The event goes through the connection passed in, which in Salvar and Excluir is the
            // one holding their transaction. The action Incluida, Alterada or Excluida is passed
            // under the key Acao.
            GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Orcamento_Posicao_Cadastro, "BriveVan.Negocios.Vendas.Posicoes_Orcamento.Posicoes_Orcamento",
                "Posição " + posicao.Codigo, posicao.ID, String.Join(Environment.NewLine, listaDescricao), null,
                new KeyValuePair<String, String>("Acao", sAcao));
        }

        /// <summary>
        /// Carries one position between the database and callers, and an empty ID means it has not
        /// been saved yet. Qtd_Orcamentos, Qtd_Historico and Grupo_Nome are filled only by Carregar
        /// and are not sent by Salvar; Excluir uses the two counts to block deletes.
        /// </summary>
        public class Posicao
        {
            public String ID { get; set; } = String.Empty;
            public String Codigo { get; set; } = String.Empty;
            public String Nome { get; set; } = String.Empty;
            /// <summary>
            /// Null means no colour. Otherwise it holds an ARGB value whose alpha is dropped when
            /// Salvar derives the Win32 column.
            /// </summary>
            public Int32? Cor_Argb { get; set; }
            public Boolean Aberto { get; set; }
            public Boolean Parcial { get; set; }
            public Boolean Fechado { get; set; }
            public Boolean Revisado { get; set; }
            public Boolean Final_Bloqueada { get; set; }
            public Boolean Bloquear_Uso_Manual { get; set; }
            public Boolean Inativa { get; set; }
            public Boolean Exige_Proxima_Acao { get; set; }
            public Int32 Proxima_Acao_Dias { get; set; }
            public Boolean Exige_Observacao { get; set; }
            public Boolean Exige_Email { get; set; }
            public Boolean Exige_Telefone { get; set; }
            public Boolean Exige_Concorrente { get; set; }
            public Boolean Exige_Motivo_Perda { get; set; }
            public Boolean Exige_Autorizacao { get; set; }
            /// <summary>
            /// Empty means all users; any other value must parse as a GUID when saving.
            /// </summary>
            public String Grupo_ID { get; set; } = String.Empty;
            public String Grupo_Nome { get; set; } = String.Empty;
            public Int32 Qtd_Orcamentos { get; set; }
            public Int32 Qtd_Historico { get; set; }
        }
    }
}
