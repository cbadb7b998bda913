/*
 * Loads the vigências of one contract and manages their lifecycle. Carregar fills the list from a
 * stored procedure, and the last item is treated as the current vigência. Nova_Vigencia closes
 * that item one day before the new start, inserts the new vigência and can copy its services,
 * consumption groups and participants, all in one transaction on a private connection.
 * Excluir_Vigencia checks for dependencies and deletes inside a transaction. Both lifecycle
 * methods reload the list on success and return failures instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencias : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Kept in the order the stored procedure returns; Nova_Vigencia depends on the last
        /// element being the most recent vigência.
        /// </summary>
        private List<Contrato_Vigencia> myItensVigencias;
        #region Interfaces
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion
        #region Propriedades
        /// <summary>
        /// Set by Carregar. The two lifecycle methods reload using this contract, so Carregar has
        /// to run before them.
        /// </summary>
        public clsContrato Contrato { get; set; }
        public List<Contrato_Vigencia> ItemsVigencias
        {
            get { return myItensVigencias; }
            private set
            {
                myItensVigencias = value;
                NotifyPropertyChanged("ItemsVigencias");
            }
        }
        #endregion
        #region Construtores
        public Contrato_Vigencias(clsSessao objSessao) : base(objSessao)
        {
        }
        public Contrato_Vigencias(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Contrato_Vigencias(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Stores the contract and rebuilds the list from scratch, creating one Contrato_Vigencia
        /// per row. Errors are returned, not thrown. Because the field is replaced before the loop,
        /// a failure partway through leaves a partly filled list.
        /// </summary>
        public Exception Carregar(clsContrato objContrato)
        {
            try
            {
                this.Contrato = objContrato;
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Contrato_Vigencias_Carregar");
                sp.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, Contrato.ID);
                myConexao.Carregar_Stored_Procedure(sp);

                myItensVigencias = new List<Contrato_Vigencia>();

                foreach (DataRow objDataRow_Linha in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each vigência shares this instance's connection; during Nova_Vigencia and
                    // Excluir_Vigencia that is the private connection borrowed for the reload.
                    Contrato_Vigencia oItem = new Contrato_Vigencia(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    oItem.Carregar(objDataRow_Linha);

                    myItensVigencias.Add(oItem);
                }

                NotifyPropertyChanged("ItemsVigencias");
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Encerra a vigência mais recente e abre uma nova a partir da dela.
        /// O início da nova vigência é informado pelo usuário; o encerramento
        /// da anterior é derivado automaticamente (um dia antes).
        /// </summary>
        public Exception Nova_Vigencia(DateTime dData_Vigencia_Inicio, DateTime dData_Proxima_Renovacao, string sObservacoes, bool bCopiar_Conteudo)
        {
            // Tracks whether a transaction is open, so the catch only rolls back when there is
            // something to roll back.
            bool bTransacao_Iniciada = false;
            ConexaoSqlClient objConexao = null;

            try
            {
                // The checks below run before any connection is opened, so early returns need no
                // cleanup.
                if (myItensVigencias == null || myItensVigencias.Count == 0)
                    return new Exception("O contrato não possui vigência a encerrar.");

                Contrato_Vigencia objVigencia_Atual = myItensVigencias.Last();

                // An end date counts as set only when it is neither null nor DateTime.MinValue;
                // either of those means the vigência is still open.
                if (objVigencia_Atual.GridCol_Data_Vigencia_Encerramento != null && objVigencia_Atual.GridCol_Data_Vigencia_Encerramento != DateTime.MinValue)
                    return new Exception("A última vigência do contrato já está encerrada.");
                // Only dates are compared. If the current vigência started on day D, the new one
                // must start on D+1 or later; a later time on day D is still rejected.
                if (dData_Vigencia_Inicio.Date <= objVigencia_Atual.GridCol_Data_Vigencia_Inicio.Date)
                    return new Exception(string.Format("O início da nova vigência precisa ser posterior a {0:d}, que é o início da vigência atual.", objVigencia_Atual.GridCol_Data_Vigencia_Inicio));

                //Abre uma conexão própria - a compartilhada da sessão pode estar usada por outra operação
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The closing, the insert and the optional copy all run in this one transaction,
                // so a failure in any of them undoes all three.
                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                //Derivado, não digitado: um dia antes do início da nova vigência
                objVigencia_Atual.Vigencia.Conexao = objConexao;
                // For example, a new vigência starting on the first day of a month closes the
                // current one on the last day of the previous month.
                objVigencia_Atual.Vigencia.Encerrar(dData_Vigencia_Inicio.Date.AddDays(-1));

                // Created on the transactional connection. Inserir runs before the copy, because
                // the copied records point at this vigência.
                clsContrato_Vigencia objNova_Vigencia = new clsContrato_Vigencia(mySessao, objConexao);
                objNova_Vigencia.Contrato = this.Contrato;
                objNova_Vigencia.Data_Vigencia_Inicio = dData_Vigencia_Inicio;
                objNova_Vigencia.Data_Proxima_Renovacao = dData_Proxima_Renovacao;
                objNova_Vigencia.Observacoes = sObservacoes;
                objNova_Vigencia.Inserir();

                // The copy reads the services, groups and participants already loaded in memory on
                // the current vigência, not fresh database data.
                if (bCopiar_Conteudo)
                    _Copiar_Conteudo(objConexao, objVigencia_Atual, objNova_Vigencia);

                objConexao.Transacao_Commit(false);
                bTransacao_Iniciada = false;

                // The still-open private connection is borrowed for the reload and then cleared,
                // so the new list reflects the committed data.
                base.Conexao = objConexao;
                Exception objRetorno = Carregar(this.Contrato);
                base.Conexao = null;
                return objRetorno;
            }
            catch (Exception ex)
            {
                // Rolls back only when the transaction was opened and not yet committed; a failure
                // during the reload after commit does not undo the new vigência.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Iniciada)
                    objConexao.Transacao_Rollback();
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Diz se a vigência pode ser excluída e por quê (pensado para a
        /// mensagem de confirmação). Bloqueia se for a única vigência do
        /// contrato, se não for a mais recente, ou se tiver consumo ou
        /// fechamento lançado.
        /// </summary>
        public bool Permite_Excluir_Vigencia(Contrato_Vigencia vigencia, out string sMotivo, out string sResumo)
        {
            // Both out parameters must be set on every path. The catch supplies a generic reason,
            // so a failed check always blocks deletion.
            sResumo = string.Empty;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Runs on its own connection without a transaction, so the answer is a snapshot;
                // Excluir_Vigencia repeats the check inside its transaction.
                return _Permite_Excluir_Vigencia(objConexao, vigencia.GridCol_ID, out sMotivo, out sResumo);
            }
            catch
            {
                sMotivo = "não foi possível verificar o que já está lançado na vigência";
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Reads one row of counts and flags, and returns true only when no blocking rule applies.
        /// If it returns true, sResumo lists what will be deleted along with the vigência.
        /// </summary>
        private bool _Permite_Excluir_Vigencia(ConexaoSqlClient objConexao, int iVigencia_ID, out string sMotivo, out string sResumo)
        {
            sMotivo = string.Empty;
            sResumo = string.Empty;

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Dependencias");
            sp.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, iVigencia_ID);
            objConexao.Carregar_Stored_Procedure(sp);

            // Exactly one row is expected. An empty result throws here, and both callers turn that
            // into a returned failure.
            DataRow objDr = sp.Retorno_DataSet.Tables[0].Rows[0];

            int iConsumos = Convert.ToInt32(objDr["Consumos"]);
            int iFechamentos = Convert.ToInt32(objDr["Fechamentos"]);

            //O contrato não pode ficar sem nenhuma vigência
            if (Convert.ToInt32(objDr["Vigencias_Contrato"]) <= 1)
                sMotivo = "o contrato precisa de ao menos uma vigência";
            else if (!Convert.ToBoolean(objDr["Ultima"]))
                sMotivo = "só a vigência mais recente pode ser excluída; exclua antes as posteriores";
            else if (iConsumos > 0)
                sMotivo = string.Format("a vigência possui {0} consumo(s) lançado(s), que precisam ser excluídos antes", iConsumos);
            else if (iFechamentos > 0)
                sMotivo = string.Format("a vigência possui {0} fechamento(s), que precisam ser excluídos antes", iFechamentos);

            if (sMotivo == string.Empty)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Serão excluídos junto com a vigência:");
                sb.AppendLine(string.Format("- {0} serviço(s) recorrente(s)", objDr["Servicos"]));
                sb.AppendLine(string.Format("- {0} grupo(s) de consumo, com {1} item(ns) no rol e {2} SKU(s) excedente(s)", objDr["Grupos"], objDr["Itens_Rol"], objDr["Excedentes"]));
                sb.AppendLine(string.Format("- {0} participante(s)", objDr["Participantes"]));

                // A previous vigência exists only when Anterior_ID is not null; only then does the
                // summary warn that it will be reopened.
                if (objDr["Anterior_ID"] != DBNull.Value)
                {
                    sb.AppendLine();
                    sb.Append(string.Format("A vigência de {0:d} (renovação em {1:d}) volta a ficar em aberto, sem encerramento.",
                                            Convert.ToDateTime(objDr["Anterior_Inicio"]),
                                            Convert.ToDateTime(objDr["Anterior_Renovacao"])));
                }

                sResumo = sb.ToString();
            }

            // The data set is disposed only on this normal path; an exception above leaves that to
            // the caller's connection cleanup.
            sp.Retorno_DataSet.Dispose();
            return sMotivo == string.Empty;
        }

        /// <summary>
        /// Exclui a vigência e o que ela ancora (serviços, rol, excedentes e
        /// participantes), reabrindo a anterior.
        /// </summary>
        public Exception Excluir_Vigencia(Contrato_Vigencia vigencia)
        {
            bool bTransacao_Iniciada = false;
            ConexaoSqlClient objConexao = null;

            try
            {
                // A private connection is used because the check and the delete must share the
                // same transaction.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                //Dentro da transação, porque consumo e fechamento lançados
                //depois da abertura da tela precisam bloquear também
                if (!_Permite_Excluir_Vigencia(objConexao, vigencia.GridCol_ID, out string sMotivo, out _))
                {
                    // The rollback is done explicitly and the flag cleared first, so the catch
                    // does not try to roll back a second time.
                    objConexao.Transacao_Rollback();
                    bTransacao_Iniciada = false;
                    // This is returned, not thrown, so the caller shows it as a message instead of
                    // treating it as an error.
                    return new MensagemInformativa_Exception("Não é possível excluir a vigência: " + sMotivo + ".");
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Excluir");
                sp.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, vigencia.GridCol_ID);
                // This single stored procedure deletes the vigência together with the records that
                // depend on it.
                objConexao.Executar_Stored_Procedure(sp);

                objConexao.Transacao_Commit(false);
                bTransacao_Iniciada = false;

                // Same reload pattern as Nova_Vigencia, run on the connection after commit.
                base.Conexao = objConexao;
                Exception objRetorno = Carregar(this.Contrato);
                base.Conexao = null;
                return objRetorno;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao_Iniciada == true)
                        objConexao.Transacao_Rollback();
                }
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        #endregion
        #region Copia de vigencia
        /// <summary>
        /// Copies services first, then each group followed by its rol and excedente items, then
        /// participants. Every copy points at objVigencia_Destino and is written on the
        /// transactional connection. Products are rebuilt as clsProduto objects that carry only the
        /// Pkey.
        /// </summary>
        private void _Copiar_Conteudo(ConexaoSqlClient objConexao, Contrato_Vigencia vigencia_origem, clsContrato_Vigencia objVigencia_Destino)
        {
            //Serviços recorrentes
            foreach (Contrato_Vigencia_Servico objServico in vigencia_origem.Servicos)
            {
                clsContrato_Vigencia_Servico objCopia = new clsContrato_Vigencia_Servico(mySessao, objConexao);
                objCopia.Vigencia = objVigencia_Destino;
                objCopia.Servico = new clsProduto(null);
                objCopia.Servico.Pkey = objServico.GridCol_Servico_ID;
                objCopia.Valor_Recorrente = objServico.GridCol_Valor_Recorrente;
                objCopia.Observacoes = objServico.GridCol_Observacoes;
                objCopia.Inserir();
            }

            //Grupos de consumo e seus rols/excedentes
            foreach (Contrato_Vigencia_Grupo_Consumo objGrupo_Origem in vigencia_origem.Grupos_Consumo)
            {
                clsContrato_Vigencia_Grupo_Consumivel objGrupo = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, objConexao);
                objGrupo.Vigencia = objVigencia_Destino;
                objGrupo.Nome = objGrupo_Origem.GridCol_Nome;
                objGrupo.Observacoes = objGrupo_Origem.GridCol_Observacoes;
                objGrupo.Quantidade_Maxima = objGrupo_Origem.GridCol_Qtde_Maxima;
                objGrupo.Quantidade_Minima_Pedidos = objGrupo_Origem.GridCol_Qtde_Minima_Pedidos;
                // The group is saved before its items, because each rol and excedente record
                // references objGrupo.
                objGrupo.Salvar();

                // Reads the lists filled by the source group's Carregar; an empty list simply
                // copies nothing.
                foreach (Contrato_Vigencia_Grupo_Consumo_Rol objRol_Origem in objGrupo_Origem.Grupo_Consumo_Rol)
                {
                    clsContrato_Vigencia_Grupo_Consumivel_Rol objRol = new clsContrato_Vigencia_Grupo_Consumivel_Rol(mySessao, objConexao);
                    objRol.Grupo_Consumivel = objGrupo;
                    objRol.Produto = new clsProduto(null);
                    objRol.Produto.Pkey = objRol_Origem.GridCol_Prod_Pkey;
                    objRol.Quantidade_Contratada = objRol_Origem.GridCol_Qtde_Contratada;
                    objRol.Valor_Contratado = objRol_Origem.GridCol_Valor_Contratado;
                    objRol.Valor_Unitario = objRol_Origem.GridCol_Valor_Unitario;
                    objRol.Mascara_Codigo = objRol_Origem.GridCol_Mascara_Codigo;
                    objRol.Mascara_Descricao = objRol_Origem.GridCol_Mascara_Descricao;
                    objRol.Inserir();
                }

                foreach (Contrato_Vigencia_Grupo_Consumo_Excedente objExcedente_Origem in objGrupo_Origem.Grupo_Consumo_Excedente)
                {
                    clsContrato_Vigencia_Grupo_Consumivel_Excedente objExcedente = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(mySessao, objConexao);
                    objExcedente.Grupo_Consumivel = objGrupo;
                    objExcedente.Produto = new clsProduto(null);
                    objExcedente.Produto.Pkey = objExcedente_Origem.GridCol_Prod_Pkey;
                    objExcedente.Quantidade_Multipla = objExcedente_Origem.GridCol_Qtde_Multipla;
                    objExcedente.Inserir();
                }
            }

            //Participantes
            foreach (Contrato_Vigencia_Participante objParticipante in vigencia_origem.Participantes)
            {
                clsContrato_Vigencia_Participante objCopia = new clsContrato_Vigencia_Participante(mySessao, objConexao);
                objCopia.Vigencia = objVigencia_Destino;
                objCopia.Cliente_ID = objParticipante.GridCol_Cliente_ID;
                objCopia.Inserir();
            }
        }
        #endregion
    }
}
