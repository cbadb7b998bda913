/*
 * Represents one service line of a contract period as grid columns and saves its recurring value
 * or observations one attribute at a time. Carregar copies a row that combines service and product
 * columns, and keeps a record object that holds only the service ID. Each update method creates
 * its own connection from the logon connection string and attaches it to that record for a single
 * attribute update. It then closes the connection if it is still open and detaches it again. A
 * failure comes back as the returned exception, and null means success.
 */
using System;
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
            public class Contrato_Vigencia_Servico : ClasseBaseConexao, INotifyPropertyChanged
            {
                #region Eventos
                public event PropertyChangedEventHandler PropertyChanged;
                private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
                #endregion

                #region Propriedades Privadas
                clsContrato_Vigencia_Servico myServico;
                #endregion

                #region Propriedades Públicas
                public clsContrato_Vigencia_Servico Servico { get => myServico; private set { myServico = value; NotifyPropertyChanged(); } }

                public int GridCol_ID { get; private set; }
                public int GridCol_Ordem { get; private set; }
                public string GridCol_Servico_ID { get; private set; }
                public string GridCol_Servico_Codigo { get; private set; }
                public string GridCol_Servico_Descricao { get; private set; }
                public double GridCol_Valor_Recorrente { get; set; }
                public string GridCol_Observacoes { get; set; }
                #endregion

                #region Construtores
                public Contrato_Vigencia_Servico(clsSessao objSessao)
                    : base(objSessao)
                {

                }

                public Contrato_Vigencia_Servico(clsSessao objSessao, string sString_Conexao)
                    : base(objSessao, sString_Conexao)
                {

                }

                public Contrato_Vigencia_Servico(clsSessao objSessao, ConexaoSqlClient objConexao)
                    : base(objSessao, objConexao)
                {

                }
                #endregion

                public void Carregar(DataRow dr)
                {
                    // Only the ID is set. The record is not loaded from the database here.
                    myServico = new clsContrato_Vigencia_Servico(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    myServico.ID = Convert.ToInt32(dr["ctrsv_id"]);

                    GridCol_ID = Convert.ToInt32(dr["ctrsv_id"]);
                    GridCol_Ordem = Convert.ToInt32(dr["ctrsv_ordem"]);
                    // The product key is kept as text. The code and description come from product
                    // columns returned in the same row.
                    GridCol_Servico_ID = dr["ctrsv_prod_fkey"].ToString();
                    GridCol_Servico_Codigo = dr["prod_bar__code"].ToString();
                    GridCol_Servico_Descricao = dr["prod_desc"].ToString();
                    GridCol_Valor_Recorrente = Convert.ToDouble(dr["ctrsv_valor_recorrente"]);
                    GridCol_Observacoes = dr["ctrsv_observacoes"].ToString();
                }

                #region Métodos
                /// <summary>
                /// Writes dValor to the Valor_Recorrente attribute as a SQL decimal.
                /// GridCol_Valor_Recorrente is not changed here, so a caller that displays the new
                /// value has to set it itself.
                /// </summary>
                public Exception Atualizar_Valor_Recorrente(double dValor)
                {
                    ConexaoSqlClient objConexao = null;
                    try
                    {
                        // Each call gets a new connection, independent of the instance's own
                        // connection.
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        myServico.Conexao = objConexao;

                        myServico.Atualizar_Atributo(myServico, "Valor_Recorrente", dValor, EVRANO.SQLEdit.eSQLEdit_DataType.sql_decimal);
                    }
                    catch (Exception ex)
                    {
                        // Returning from the catch still runs the finally block, so the connection
                        // is closed before the caller sees the exception.
                        return ex;
                    }
                    finally
                    {
                        // The connection is closed only when its state is Open, so one that was
                        // never opened or is already closed is left alone.
                        if(objConexao != null)
                            if (objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Fechar();

                        // Detaching leaves myServico with no connection between calls; the next
                        // update attaches a fresh one.
                        myServico.Conexao = null;
                    }

                    return null;
                }

                /// <summary>
                /// Same pattern as Atualizar_Valor_Recorrente, writing Observacoes as varchar.
                /// GridCol_Observacoes is likewise left unchanged.
                /// </summary>
                public Exception Atualizar_Observacoes(string observacoes)
                {
                    ConexaoSqlClient objConexao = null;
                    try
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        myServico.Conexao = objConexao;

                        myServico.Atualizar_Atributo(myServico, "Observacoes", observacoes, EVRANO.SQLEdit.eSQLEdit_DataType.sql_varchar);
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                    finally
                    {
                        if (objConexao != null)
                            if (objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Fechar();

                        myServico.Conexao = null;
                    }

                    return null;
                }
                #endregion
            }
        }
    }
}
