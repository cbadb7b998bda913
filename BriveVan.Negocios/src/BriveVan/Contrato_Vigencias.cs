/*
 * Builds the period tree of a contract for display. Contrato_Vigencias runs one stored procedure
 * for the contract and turns each row into a Contrato_Vigencia. Each period loads its own record
 * and then its services and consumption groups through further procedures, and each child fills
 * itself from its own row. One connection is passed down this chain and removed from the period
 * and group objects once they are loaded, so the finished objects hold data but no connection.
 * Contrato_Vigencia also lists consumptions pending closing as Consumos_Pendentes items built
 * directly from result rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

using BriveVan.Global;
using BriveVan.Objetos;

using EVRANO;
using EVRANO.SQLEdit;
using EVRANO.Log;

using CALTARIX.IO;

using CALTARIX.Std.Extensions;

namespace BriveVan
{
    namespace Negocios
    {
        namespace Servicos.Contrato
        {
            public class Contrato_Vigencias : ClasseBaseConexao, INotifyPropertyChanged
            {
                #region Eventos
                public event PropertyChangedEventHandler PropertyChanged;
                private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
                #endregion

                #region Propriedades Privadas
                List<Contrato_Vigencia> myItensVigencias;
                #endregion

                #region Propriedades Públicas
                /// <summary>
                /// Set at the start of Carregar, before the query, so it stays set even if the load
                /// then fails.
                /// </summary>
                public clsContrato Contrato { get; set; }
                public List<Contrato_Vigencia> ItemsVigencias { get => myItensVigencias; private set { myItensVigencias = value; NotifyPropertyChanged(); } }
                #endregion

                #region Construtores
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
                #endregion

                #region Métodos
                /// <summary>
                /// Returns null on success or the caught exception; objContrato.ID selects the
                /// periods. A null objContrato surfaces as a returned NullReferenceException,
                /// because the access happens inside the try.
                /// </summary>
                public Exception Carregar(clsContrato objContrato)
                {
                    try
                    {
                        this.Contrato = objContrato;

                        Stored_Procedure myStored = new Stored_Procedure("sp_Negocios_Contrato_Vigencias_Carregar");
                        myStored.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, this.Contrato.ID, false);

                        myConexao.Carregar_Stored_Procedure(myStored);

                        // This assigns the field, not the property, so PropertyChanged is raised
                        // for ItemsVigencias once, after the list is filled.
                        myItensVigencias = new List<Contrato_Vigencia>();

                        foreach (DataRow dr in myStored.Retorno_DataSet.Tables[0].Rows)
                        {
                            // Each period receives the shared connection so that its own record,
                            // service and group queries run on it.
                            Contrato_Vigencia objVigencia = new Contrato_Vigencia(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                            objVigencia.Carregar(dr);
                            // Detached right after loading, so the stored periods keep no
                            // reference to the shared connection.
                            objVigencia.Conexao = null;

                            myItensVigencias.Add(objVigencia);
                        }
                        NotifyPropertyChanged(nameof(ItemsVigencias));
                    }
                    catch (Exception ex)
                    {
                        // On failure no notification is raised, although the field may already
                        // hold the periods loaded before the failing row.
                        return ex;
                    }

                    return null;
                }
                #endregion
            }

            public class Contrato_Vigencia : ClasseBaseConexao, INotifyPropertyChanged
            {
                #region Eventos
                public event PropertyChangedEventHandler PropertyChanged;
                private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
                #endregion

                #region Propriedades Privadas
                clsContrato_Vigencia myVigencia;
                List<Contrato_Vigencia_Servico> myServicos;
                List<Contrato_Vigencia_Grupo_Consumo> myGrupos_Consumo;
                #endregion

                #region Propriedades Públicas
                /// <summary>
                /// The Vigencia setter notifies, but both Carregar overloads write the field
                /// directly, so loading raises no PropertyChanged for Vigencia.
                /// </summary>
                public clsContrato_Vigencia Vigencia { get => myVigencia; private set { myVigencia = value; NotifyPropertyChanged(); } }
                public List<Contrato_Vigencia_Servico> Servicos { get => myServicos; private set { myServicos = value; NotifyPropertyChanged(); } }
                public List<Contrato_Vigencia_Grupo_Consumo> Grupos_Consumo { get => myGrupos_Consumo; private set { myGrupos_Consumo = value; NotifyPropertyChanged(); } }

                public int GridCol_ID { get; private set; }
                public DateTime GridCol_Data_Vigencia_Inicio { get; private set; }
                /// <summary>
                /// Null means the period has no end date; _Carregar maps the record's
                /// DateTime.MinValue to null.
                /// </summary>
                public DateTime? GridCol_Data_Vigencia_Encerramento { get; private set; }
                public DateTime GridCol_Data_Proxima_Renovacao { get; private set; }
                public string GridCol_Observacoes { get; private set; }

                public string GridCol_Resumo
                {
                    get
                    {
                        // Both null and DateTime.MinValue count as no end date. An open period
                        // reads as the start date in short-date format followed by " | VIGENTE"; a
                        // closed one reads as the start date, " | ", then the end date.
                        if (GridCol_Data_Vigencia_Encerramento == null || GridCol_Data_Vigencia_Encerramento == DateTime.MinValue) return string.Format("{0:d} | VIGENTE", GridCol_Data_Vigencia_Inicio);
                        return string.Format("{0:d} | {1:d}", GridCol_Data_Vigencia_Inicio, GridCol_Data_Vigencia_Encerramento);

                    }
                }
                #endregion

                #region Construtores
                public Contrato_Vigencia(clsSessao objSessao)
                    : base(objSessao)
                {

                }

                public Contrato_Vigencia(clsSessao objSessao, string sString_Conexao)
                    : base(objSessao, sString_Conexao)
                {

                }

                public Contrato_Vigencia(clsSessao objSessao, ConexaoSqlClient objConexao)
                    : base(objSessao, objConexao)
                {

                }
                #endregion

                /// <summary>
                /// Loads the period record by the ID in the ctrvg_id column on the instance's
                /// connection. _Carregar then copies the record's values and loads its children.
                /// </summary>
                public void Carregar(DataRow dr)
                {
                    myVigencia = new clsContrato_Vigencia(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    myVigencia.ID = Convert.ToInt32(dr["ctrvg_id"]);
                    myVigencia.Carregar();

                    _Carregar(myVigencia);
                }

                /// <summary>
                /// Takes a record that has already been loaded. No query runs for the record
                /// itself, only for its services and consumption groups.
                /// </summary>
                public void Carregar(clsContrato_Vigencia Vigencia)
                {
                    myVigencia = Vigencia;

                    _Carregar(myVigencia);

                    Carregar_Servicos();
                    Carregar_Grupos_Consumo();
                }

                private void _Carregar(clsContrato_Vigencia Vigencia)
                {
                    GridCol_ID = Vigencia.ID;
                    GridCol_Data_Vigencia_Inicio = Vigencia.Data_Vigencia_Inicio;
                    
                    // DateTime.MinValue on the record marks a missing end date.
                    if (Vigencia.Data_Vigencia_Encerramento != DateTime.MinValue) GridCol_Data_Vigencia_Encerramento = Vigencia.Data_Vigencia_Encerramento;
                    else GridCol_Data_Vigencia_Encerramento = null;

                    GridCol_Data_Proxima_Renovacao = Vigencia.Data_Proxima_Renovacao;
                    GridCol_Observacoes = Vigencia.Observacoes;

                    // The children load only after myVigencia is set, because both queries use its
                    // ID.
                    Carregar_Servicos();
                    Carregar_Grupos_Consumo();
                }

                #region Métodos

                public void Carregar_Servicos()
                {
                    Stored_Procedure myStored = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Carregar_Servicos");
                    myStored.Adicionar_Parametro("@ctrsv_ctrvg_id", SqlDbType.Int, myVigencia.ID, false);

                    myConexao.Carregar_Stored_Procedure(myStored);

                    // An empty result gives an empty list. The single property assignment at the
                    // end raises one PropertyChanged.
                    myServicos = new List<Contrato_Vigencia_Servico>();

                    foreach (DataRow dr in myStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Services get only the session; their Carregar copies the row and runs no
                        // query.
                        Contrato_Vigencia_Servico objServico = new Contrato_Vigencia_Servico(mySessao);
                        objServico.Carregar(dr);
                        myServicos.Add(objServico);
                    }

                    this.Servicos = myServicos;
                }

                public void Carregar_Grupos_Consumo()
                {
                    Stored_Procedure myStored = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Carregar_Grupos_Consumo");
                    myStored.Adicionar_Parametro("@cvgcs_ctrvg_id", SqlDbType.Int, myVigencia.ID, false);

                    myConexao.Carregar_Stored_Procedure(myStored);

                    myGrupos_Consumo = new List<Contrato_Vigencia_Grupo_Consumo>();

                    foreach (DataRow dr in myStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        Contrato_Vigencia_Grupo_Consumo objGrupo = new Contrato_Vigencia_Grupo_Consumo(mySessao);
                        // A group's Carregar loads its record and both lists through its
                        // connection. The shared connection is attached just for that call and
                        // removed afterwards.
                        objGrupo.Conexao = myConexao;
                        objGrupo.Carregar(dr);
                        objGrupo.Conexao = null;

                        myGrupos_Consumo.Add(objGrupo);
                    }

                    this.Grupos_Consumo = myGrupos_Consumo;
                }

                /// <summary>
                /// Returns a new list on each call and does not store it on the instance. Errors
                /// from the procedure or from converting row values reach the caller, because
                /// nothing here catches them.
                /// </summary>
                public List<Consumos_Pendentes> Pegar_Consumos_Pendentes_Fechamento()
                {
                    Stored_Procedure myStored = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Consumos_Pendentes_Fechamento");
                    myStored.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, myVigencia.ID, false);

                    myConexao.Carregar_Stored_Procedure(myStored);

                    List<Consumos_Pendentes> listRetorno = new List<Consumos_Pendentes>();

                    foreach (DataRow dr in myStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        Consumos_Pendentes objItem = new Consumos_Pendentes();
                        // The consumption record is built only from row values. It gets the
                        // session but no connection, and nothing is loaded from the database.
                        objItem.Contrato_Vigencia_Consumo = new clsContrato_Vigencia_Consumo(mySessao)
                        {
                            ID = Convert.ToInt32(dr["cvcsm_id"]),
                            Data_Emissao = Convert.ToDateTime(dr["cvcsm_emissao"]),
                            Observacoes = dr["cvcsm_observacoes"].ToString()
                        };

                        objItem.GridCol_Grupo_Nome = dr["cvgcs_nome"].ToString();
                        objItem.GridCol_Unidades_Consumidas = Convert.ToDouble(dr["Unidades_Consumidas"]);

                        listRetorno.Add(objItem);
                    }
                    return listRetorno;
                }
                #endregion
            }

            /// <summary>
            /// Row model for the pending-consumption grid. The ID, emission date and observations
            /// are read through Contrato_Vigencia_Consumo, so that property must be set before
            /// those getters are used.
            /// </summary>
            public class Consumos_Pendentes
            {
                public clsContrato_Vigencia_Consumo Contrato_Vigencia_Consumo { get; set; }

                public int GridCol_ID { get => Contrato_Vigencia_Consumo.ID; }
                public DateTime GridCol_Emissao { get => Contrato_Vigencia_Consumo.Data_Emissao; }
                public string GridCol_Observacoes { get => Contrato_Vigencia_Consumo.Observacoes; }
                public string GridCol_Grupo_Nome { get; set; }
                /// <summary>
                /// Starts at double.MinValue rather than 0 until it is assigned;
                /// Pegar_Consumos_Pendentes_Fechamento always assigns it.
                /// </summary>
                public double GridCol_Unidades_Consumidas { get; set; } = double.MinValue;
            }
        }
    }
}
