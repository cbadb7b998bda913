/*
 * Keeps the list of vigências of one contract and runs the operations that change that list.
 * Carregar fills the list from a stored procedure. Nova_Vigencia and Excluir_Vigencia each open
 * their own connection and transaction, do their writes, commit, and then reload through Carregar
 * on that same connection. Nova_Vigencia closes the latest vigência the day before the new one
 * starts and can copy its services, groups with their rol and excedente rows, and participants.
 * Deletion is checked by a shared helper that reads dependency counts and either gives a reason to
 * refuse or builds a summary of what will go. Public operations return exceptions instead of
 * throwing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Text;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencias : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        //------------------------------------------------------------------------------------------------------------------------
        public clsContrato Contrato { get; set; }

        /// <summary>
        /// Null until Carregar succeeds. Nova_Vigencia treats the last entry, in the order the
        /// procedure returns, as the current vigência.
        /// </summary>
        private List<Contrato_Vigencia> myItensVigencias;
        public List<Contrato_Vigencia> ItemsVigencias
        {
            get { return myItensVigencias; }
            private set
            {
                myItensVigencias = value;
                NotifyPropertyChanged();
            }
        }

        //------------------------------------------------------------------------------------------------------------------------
        public Contrato_Vigencias(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public Contrato_Vigencias(clsSessao objSessao, string sString_Conexao)
           : base(objSessao, sString_Conexao)
        {
        }
        public Contrato_Vigencias(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        //------------------------------------------------------------------------------------------------------------------------
        public Exception Carregar(clsContrato objContrato)
        {
            // Returns null on success or the caught exception. If it fails partway,
            // myItensVigencias may hold a partial list with no change notification.
            try
            {
                // Stored first, because Nova_Vigencia and Excluir_Vigencia later reload by passing
                // this same contract back in.
                this.Contrato = objContrato;

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencias_Carregar");
                objSP.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, this.Contrato.ID, false);
                myConexao.Carregar_Stored_Procedure(objSP);

                // Writes the field, not the property, so PropertyChanged is raised once, after
                // the list is filled.
                myItensVigencias = new List<Contrato_Vigencia>();
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each item gets the global current session and this instance's connection.
                    Contrato_Vigencia objVigencia = new Contrato_Vigencia(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    objVigencia.Carregar(dr);
                    myItensVigencias.Add(objVigencia);
                }
                NotifyPropertyChanged(nameof(ItemsVigencias));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        //------------------------------------------------------------------------------------------------------------------------
        // O encerramento da vigência anterior e a criação da nova vigência rodam na mesma transação.
        public Exception Nova_Vigencia(DateTime dData_Vigencia_Inicio, DateTime dData_Proxima_Renovacao, string sObservacoes, bool bCopiar_Conteudo)
        {
            // True only while a transaction is open on objConexao, so the catch block rolls back
            // an uncommitted transaction and nothing else.
            bool bTransividade = false;
            ConexaoSqlClient objConexao = null;

            try
            {
                // These checks need Carregar to have run. They return an exception without
                // throwing and before any connection is opened, so nothing needs undoing.
                if ((myItensVigencias == null) || (myItensVigencias.Count == 0))
                    return new Exception("O contrato não possui vigência a encerrar.");

                Contrato_Vigencia objVigencia_Anterior = myItensVigencias.Last();
                // An end date equal to DateTime.MinValue counts as no end date, the same as null.
                if ((objVigencia_Anterior.GridCol_Data_Vigencia_Encerramento.HasValue) && (objVigencia_Anterior.GridCol_Data_Vigencia_Encerramento != DateTime.MinValue))
                    return new Exception("A última vigência do contrato já está encerrada.");

                // Compares dates only. A start on the same day as the current start, at any time
                // of day, is rejected, and the earliest accepted start is the next day.
                if (dData_Vigencia_Inicio.Date <= objVigencia_Anterior.GridCol_Data_Vigencia_Inicio.Date)
                    return new Exception(string.Format("O início da nova vigência precisa ser posterior a {0:d}, que é o início da vigência atual.", objVigencia_Anterior.GridCol_Data_Vigencia_Inicio));

                //-------------------------------------------------------------------------------------------
                // Para que tudo que vier antes de confirmar a transação seja desfeito caso dê algum erro.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                bTransividade = true;

                //-------------------------------------------------------------------------------------------
                // Encerra a vigência anterior um dia antes do início da nova.
                objVigencia_Anterior.Vigencia.Conexao = objConexao;
                // For example, a new start on day 15 closes the previous vigência on day 14. The
                // handle is moved onto objConexao first, so this write is part of the transaction.
                objVigencia_Anterior.Vigencia.Encerrar(dData_Vigencia_Inicio.Date.AddDays(-1));

                // Inserted on the same connection after the closure. A failure here rolls the
                // closure back as well.
                clsContrato_Vigencia objVigencia_Nova = new clsContrato_Vigencia(mySessao, objConexao);
                objVigencia_Nova.Contrato = Contrato;
                objVigencia_Nova.Data_Vigencia_Inicio = dData_Vigencia_Inicio;
                objVigencia_Nova.Data_Proxima_Renovacao = dData_Proxima_Renovacao;
                objVigencia_Nova.Observacoes = sObservacoes;
                objVigencia_Nova.Inserir();

                // The copy reads the lists already loaded in memory for the previous vigência, not
                // a fresh read from the database.
                if (bCopiar_Conteudo)
                    _Copiar_Conteudo(objConexao, objVigencia_Anterior, objVigencia_Nova);

                //-------------------------------------------------------------------------------------------
                objConexao.Transacao_Commit(false);
                // Cleared right after the commit, so a later failure does not try to roll back a
                // transaction that is already committed.
                bTransividade = false;

                // Recarrega a lista de vigências para refletir o encerramento e a nova vigência (já sem a transação).
                base.Conexao = objConexao;
                // The reload runs while the base connection is objConexao, and the base connection
                // is set back to null afterwards. Its result, null or an exception, is what this
                // method returns.
                Exception ex_carregar = Carregar(Contrato);
                base.Conexao = null;

                return ex_carregar;
            }
            catch (Exception ex)
            {
                // Rolls back only if the connection is still open and a transaction is still
                // pending.
                if (((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) && (bTransividade))
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                // Runs on every path, including the early validation returns, where objConexao is
                // still null and nothing is closed.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }

        //------------------------------------------------------------------------------------------------------------------------
        // Só a vigência mais recente pode ser excluída e, nela, nada pode estar lançado (consumo ou fechamento).
        // Os serviços, grupos e participantes vão junto, e a vigência anterior, se houver, volta a ficar em aberto.
        public bool Permite_Excluir_Vigencia(Contrato_Vigencia vigencia, out string sMotivo, out string sResumo)
        {
            // Assigned before the try so that both out parameters are set when the catch block
            // returns false.
            sResumo = string.Empty;

            ConexaoSqlClient objConexao = null;
            try
            {
                // Its own connection, with no transaction. The answer can change before
                // Excluir_Vigencia runs, which repeats the check inside its transaction.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                return _Permite_Excluir_Vigencia(objConexao, vigencia.GridCol_ID, out sMotivo, out sResumo);
            }
            catch
            {
                // Any failure, including a missing result row, is reported as "cannot check"
                // rather than as permission to delete.
                sMotivo = "não foi possível verificar o que já está lançado na vigência";
                return false;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }

        //------------------------------------------------------------------------------------------------------------------------
        private bool _Permite_Excluir_Vigencia(ConexaoSqlClient objConexao, int iVigencia_ID, out string sMotivo, out string sResumo)
        {
            sMotivo = string.Empty;
            sResumo = string.Empty;

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Dependencias");
            objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, iVigencia_ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);

            // Only the first row is read. An empty result throws, which the callers turn into
            // false or a returned exception.
            DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];

            int iConsumos = Convert.ToInt32(dr["Consumos"]);
            int iFechamentos = Convert.ToInt32(dr["Fechamentos"]);

            // Checks run in this order and only the first failure is reported. A vigência with 3
            // consumos and 2 fechamentos gets only the consumos message.
            if (Convert.ToInt32(dr["Vigencias_Contrato"]) <= 1)
                sMotivo = "o contrato precisa de ao menos uma vigência";
            else if (!Convert.ToBoolean(dr["Ultima"]))
                sMotivo = "só a vigência mais recente pode ser excluída; exclua antes as posteriores";
            else if (iConsumos > 0)
                sMotivo = string.Format("a vigência possui {0} consumo(s) lançado(s), que precisam ser excluídos antes", iConsumos);
            else if (iFechamentos > 0)
                sMotivo = string.Format("a vigência possui {0} fechamento(s), que precisam ser excluídos antes", iFechamentos);

            // The summary is built only when deletion is allowed. Otherwise sResumo stays empty.
            if (sMotivo == string.Empty)
            {
                StringBuilder objResumo = new StringBuilder();
                objResumo.AppendLine("Serão excluídos junto com a vigência:");
                objResumo.AppendLine(string.Format("- {0} serviço(s) recorrente(s)", dr["Servicos"]));
                objResumo.AppendLine(string.Format("- {0} grupo(s) de consumo, com {1} item(ns) no rol e {2} SKU(s) excedente(s)", dr["Grupos"], dr["Itens_Rol"], dr["Excedentes"]));
                objResumo.AppendLine(string.Format("- {0} participante(s)", dr["Participantes"]));

                // A null Anterior_ID means there is no earlier vigência to reopen, so the
                // reopening sentence is left out.
                if (dr["Anterior_ID"] != DBNull.Value)
                {
                    objResumo.AppendLine();
                    objResumo.Append(string.Format("A vigência de {0:d} (renovação em {1:d}) volta a ficar em aberto, sem encerramento.",
                        Convert.ToDateTime(dr["Anterior_Inicio"]), Convert.ToDateTime(dr["Anterior_Renovacao"])));
                }

                sResumo = objResumo.ToString();
            }

            objSP.Retorno_DataSet.Dispose();

            // True exactly when no reason was set.
            return (sMotivo == string.Empty);
        }

        //------------------------------------------------------------------------------------------------------------------------
        public Exception Excluir_Vigencia(Contrato_Vigencia vigencia)
        {
            bool bTransividade = false;
            ConexaoSqlClient objConexao = null;

            try
            {
                // The transaction begins before the check, so the check and the delete run in the
                // same transaction and commit together.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                bTransividade = true;

                string sMotivo;
                string sResumo;
                if (!_Permite_Excluir_Vigencia(objConexao, vigencia.GridCol_ID, out sMotivo, out sResumo))
                {
                    // Rolled back here and the flag cleared, so the catch block does not roll back
                    // a second time.
                    objConexao.Transacao_Rollback();
                    bTransividade = false;

                    // A refusal is returned as a MensagemInformativa_Exception carrying the
                    // reason, not thrown.
                    return new MensagemInformativa_Exception("Não é possível excluir a vigência: " + sMotivo + ".");
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Excluir");
                objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, vigencia.GridCol_ID, false);
                // Goes through Executar_Stored_Procedure, since no result set is read back.
                objConexao.Executar_Stored_Procedure(objSP);

                objConexao.Transacao_Commit(false);
                bTransividade = false;

                // Recarrega a lista de vigências para refletir a exclusão (já sem a transação).
                base.Conexao = objConexao;
                // The same reload pattern as Nova_Vigencia, on the now committed connection.
                Exception ex_carregar = Carregar(Contrato);
                base.Conexao = null;

                return ex_carregar;
            }
            catch (Exception ex)
            {
                if (((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) && (bTransividade))
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }

        //------------------------------------------------------------------------------------------------------------------------
        // Na renovação, o conteúdo da vigência anterior é copiado para a nova vigência.
        private void _Copiar_Conteudo(ConexaoSqlClient objConexao, Contrato_Vigencia vigencia_origem, clsContrato_Vigencia objVigencia_Destino)
        {
            // 1) Serviços recorrentes.
            foreach (Contrato_Vigencia_Servico objServico in vigencia_origem.Servicos)
            {
                // Every insert here uses objConexao, so the whole copy commits or rolls back
                // together with the new vigência.
                clsContrato_Vigencia_Servico objServico_Novo = new clsContrato_Vigencia_Servico(mySessao, objConexao);
                objServico_Novo.Vigencia = objVigencia_Destino;
                // The service product is referenced by key only. The new clsProduto(null) carries
                // nothing but Pkey.
                objServico_Novo.Servico = new clsProduto(null) { Pkey = objServico.GridCol_Servico_ID };
                objServico_Novo.Valor_Recorrente = objServico.GridCol_Valor_Recorrente;
                objServico_Novo.Observacoes = objServico.GridCol_Observacoes;
                objServico_Novo.Inserir();
            }

            // 2) Grupos de consumível e seus itens de rol.
            foreach (Contrato_Vigencia_Grupo_Consumo objGrupo in vigencia_origem.Grupos_Consumo)
            {
                clsContrato_Vigencia_Grupo_Consumivel objGrupo_Novo = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, objConexao);
                objGrupo_Novo.Vigencia = objVigencia_Destino;
                objGrupo_Novo.Nome = objGrupo.GridCol_Nome;
                objGrupo_Novo.Observacoes = objGrupo.GridCol_Observacoes;
                objGrupo_Novo.Quantidade_Maxima = objGrupo.GridCol_Qtde_Maxima;
                objGrupo_Novo.Quantidade_Minima_Pedidos = objGrupo.GridCol_Qtde_Minima_Pedidos;
                // Saved before its rol and excedente rows, because those rows point at
                // objGrupo_Novo as their group.
                objGrupo_Novo.Salvar();

                // Reads the rol list filled when the source group was loaded. Rows added through
                // Adicionar_ao_Rol since then are copied only after a Carregar_Rol.
                foreach (Contrato_Vigencia_Grupo_Consumo_Rol objRol in objGrupo.Grupo_Consumo_Rol)
                {
                    clsContrato_Vigencia_Grupo_Consumivel_Rol objRol_Novo = new clsContrato_Vigencia_Grupo_Consumivel_Rol(mySessao, objConexao);
                    objRol_Novo.Grupo_Consumivel = objGrupo_Novo;
                    // Takes its key from GridCol_Prod_Pkey, which comes from the row's product
                    // foreign key.
                    objRol_Novo.Produto = new clsProduto(null) { Pkey = objRol.GridCol_Prod_Pkey };
                    objRol_Novo.Quantidade_Contratada = objRol.GridCol_Qtde_Contratada;
                    objRol_Novo.Valor_Contratado = objRol.GridCol_Valor_Contratado;
                    objRol_Novo.Valor_Unitario = objRol.GridCol_Valor_Unitario;
                    objRol_Novo.Mascara_Codigo = objRol.GridCol_Mascara_Codigo;
                    objRol_Novo.Mascara_Descricao = objRol.GridCol_Mascara_Descricao;
                    objRol_Novo.Inserir();
                }

                foreach (Contrato_Vigencia_Grupo_Consumo_Excedente objExcedente in objGrupo.Grupo_Consumo_Excedente)
                {
                    clsContrato_Vigencia_Grupo_Consumivel_Excedente objExcedente_Novo = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(mySessao, objConexao);
                    objExcedente_Novo.Grupo_Consumivel = objGrupo_Novo;
                    objExcedente_Novo.Produto = new clsProduto(null) { Pkey = objExcedente.GridCol_Prod_Pkey };
                    objExcedente_Novo.Quantidade_Multipla = objExcedente.GridCol_Qtde_Multipla;
                    objExcedente_Novo.Inserir();
                }
            }

            // 3) Participantes.
            foreach (Contrato_Vigencia_Participante objParticipante in vigencia_origem.Participantes)
            {
                clsContrato_Vigencia_Participante objParticipante_Novo = new clsContrato_Vigencia_Participante(mySessao, objConexao);
                objParticipante_Novo.Vigencia = objVigencia_Destino;
                // Only the customer ID is copied. The participant's other grid fields are display
                // values and are not written.
                objParticipante_Novo.Cliente_ID = objParticipante.GridCol_Cliente_ID;
                objParticipante_Novo.Inserir();
            }
        }
    }
}
