/*
 * Wraps one consumption group of a contract period for display and editing. Carregar takes a grid
 * row, loads the group record by its ID, copies the row's columns into the GridCol_* properties,
 * and then fills the item list and the surplus list through two stored procedures. The list
 * loaders and the add and remove methods all work from the loaded group record, so Carregar must
 * run first. Additions and removals write straight to the database through new record objects on
 * the instance's connection. They report failure by returning the exception instead of throwing,
 * and they leave the in-memory lists unchanged until the matching loader runs again.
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
            public class Contrato_Vigencia_Grupo_Consumo : ClasseBaseConexao, INotifyPropertyChanged
            {
                #region Eventos
                public event PropertyChangedEventHandler PropertyChanged;
                /// <summary>
                /// CallerMemberName supplies the name of the calling property setter, so setters
                /// call this with no argument.
                /// </summary>
                private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
                #endregion

                #region Propriedades Privadas
                /// <summary>
                /// Group record set in Carregar. Its ID is the parameter of every stored procedure
                /// here, and each new item or surplus record is linked to it.
                /// </summary>
                clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel;
                List<Contrato_Vigencia_Grupo_Consumo_Rol> myGrupo_Consumo_Rol;
                List<Contrato_Vigencia_Grupo_Consumo_Excedente> myGrupo_Consumo_Excedente;

                #endregion

                #region Propriedades Públicas
                /// <summary>
                /// These setters raise PropertyChanged on every assignment, even of the same list
                /// instance; the loaders rely on this to announce a list they have just refilled.
                /// </summary>
                public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel { get => myGrupo_Consumivel; private set { myGrupo_Consumivel = value; NotifyPropertyChanged(); } }
                public List<Contrato_Vigencia_Grupo_Consumo_Rol> Grupo_Consumo_Rol { get => myGrupo_Consumo_Rol; private set { myGrupo_Consumo_Rol = value; NotifyPropertyChanged(); } }
                public List<Contrato_Vigencia_Grupo_Consumo_Excedente> Grupo_Consumo_Excedente { get => myGrupo_Consumo_Excedente; private set { myGrupo_Consumo_Excedente = value; NotifyPropertyChanged(); } }
                /// <summary>
                /// The ID and name are set only from the row in Carregar. Observations and maximum
                /// quantity have public setters, and nothing in this class writes them back to the
                /// database.
                /// </summary>
                public int GridCol_ID { get; private set; }
                public string GridCol_Nome { get; private set; }
                public string GridCol_Observacoes { get; set; }
                public double GridCol_Qtde_Maxima { get; set; }
                #endregion

                #region Construtores
                public Contrato_Vigencia_Grupo_Consumo(clsSessao objSessao)
                    : base(objSessao)
                {

                }

                public Contrato_Vigencia_Grupo_Consumo(clsSessao objSessao, string sString_Conexao)
                    : base(objSessao, sString_Conexao)
                {

                }

                public Contrato_Vigencia_Grupo_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao)
                    : base(objSessao, objConexao)
                {

                }
                #endregion

                public void Carregar(DataRow dr)
                {
                    // This uses the global current session but the instance's own connection, so a
                    // connection must be attached before Carregar; the list loaders below also
                    // query through it.
                    myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    myGrupo_Consumivel.ID = Convert.ToInt32(dr["cvgcs_id"]);
                    myGrupo_Consumivel.Carregar();
                    
                    // Vigencia is read and the value discarded, so only what the getter itself
                    // does has any effect here.
                    var dummy_V = myGrupo_Consumivel.Vigencia;

                    // The grid ID comes from the same cvgcs_id column as the group record's ID, so
                    // the two are equal after loading.
                    GridCol_ID = Convert.ToInt32(dr["cvgcs_id"]);
                    GridCol_Nome = dr["cvgcs_nome"].ToString();
                    GridCol_Observacoes = dr["cvgcs_observacoes"].ToString();
                    GridCol_Qtde_Maxima = Convert.ToDouble(dr["cvgcs_qdte_maxima"]);

                    // Both loaders run after the group record is set, because they read
                    // myGrupo_Consumivel.ID.
                    Carregar_Rol();
                    Carregar_Excedente();
                }

                #region Métodos
                public void Carregar_Rol()
                {
                    Stored_Procedure myStored = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Grupo_Consumo_Carregar_Rol");
                    myStored.Adicionar_Parametro("@cvgcr_cvgcs_id", SqlDbType.Int, myGrupo_Consumivel.ID, false);

                    myConexao.Carregar_Stored_Procedure(myStored);

                    // The list is filled in the field and assigned to the property once at the
                    // end, so a single PropertyChanged announces the complete list. An empty
                    // result gives an empty list, not null.
                    myGrupo_Consumo_Rol = new List<Contrato_Vigencia_Grupo_Consumo_Rol>();

                    foreach (DataRow dr in myStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Item objects get only the session; their values come entirely from the
                        // row.
                        Contrato_Vigencia_Grupo_Consumo_Rol objRol = new Contrato_Vigencia_Grupo_Consumo_Rol(mySessao);
                        objRol.Carregar(dr);
                        myGrupo_Consumo_Rol.Add(objRol);
                    }

                    this.Grupo_Consumo_Rol = myGrupo_Consumo_Rol;
                }

                /// <summary>
                /// Returns null on success or the caught exception. The new record links the loaded
                /// group with the given product, and Grupo_Consumo_Rol does not show it until
                /// Carregar_Rol runs again.
                /// </summary>
                public Exception Adicionar_ao_Rol(clsProduto objProduto)
                {
                    Exception excErro = null;
                    try
                    {
                        clsContrato_Vigencia_Grupo_Consumivel_Rol objMyRol = new clsContrato_Vigencia_Grupo_Consumivel_Rol(mySessao, myConexao);

                        objMyRol.Grupo_Consumivel = myGrupo_Consumivel;
                        objMyRol.Produto = objProduto;

                        objMyRol.Inserir();
                    }
                    catch (Exception ex)
                    {
                        excErro = ex;
                    }
                    return excErro;
                }

                public Exception Remover_do_Rol(clsContrato_Vigencia_Grupo_Consumivel_Rol objRol)
                {
                    Exception excErro = null;
                    try
                    {
                        clsContrato_Vigencia_Grupo_Consumivel_Rol objMyRol = new clsContrato_Vigencia_Grupo_Consumivel_Rol(mySessao, myConexao);

                        // Only the ID of the passed record is copied, so the deletion depends on
                        // that ID alone.
                        objMyRol.ID = objRol.ID;

                        objMyRol.Excluir();
                    }
                    catch (Exception ex)
                    {
                        excErro = ex;
                    }
                    return excErro;
                }

                public void Carregar_Excedente()
                {
                    Stored_Procedure myStored = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Grupo_Consumo_Carregar_Excedente");
                    myStored.Adicionar_Parametro("@cvgce_cvgcs_id", SqlDbType.Int, myGrupo_Consumivel.ID, false);

                    myConexao.Carregar_Stored_Procedure(myStored);

                    // As in Carregar_Rol, the list is built in the field and announced once
                    // through the property at the end.
                    myGrupo_Consumo_Excedente = new List<Contrato_Vigencia_Grupo_Consumo_Excedente>();

                    foreach (DataRow dr in myStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        Contrato_Vigencia_Grupo_Consumo_Excedente objExc = new Contrato_Vigencia_Grupo_Consumo_Excedente(mySessao);
                        objExc.Carregar(dr);
                        myGrupo_Consumo_Excedente.Add(objExc);
                    }

                    this.Grupo_Consumo_Excedente = myGrupo_Consumo_Excedente;
                }

                /// <summary>
                /// Follows the same pattern as Adicionar_ao_Rol, but also stores Qtde_Multipla on
                /// the new surplus record. Grupo_Consumo_Excedente stays unchanged until
                /// Carregar_Excedente runs.
                /// </summary>
                public Exception Adicionar_SKU_Excedente(clsProduto objProduto, double Qtde_Multipla)
                {
                    Exception excErro = null;
                    try
                    {
                        clsContrato_Vigencia_Grupo_Consumivel_Excedente objMyExc = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(mySessao, myConexao);

                        objMyExc.Grupo_Consumivel = myGrupo_Consumivel;
                        objMyExc.Produto = objProduto;
                        objMyExc.Quantidade_Multipla = Qtde_Multipla;

                        objMyExc.Inserir();
                    }
                    catch (Exception ex)
                    {
                        excErro = ex;
                    }
                    return excErro;
                }

                public Exception Remover_SKU_Excedente(clsContrato_Vigencia_Grupo_Consumivel_Excedente objSKU)
                {
                    Exception excErro = null;
                    try
                    {
                        clsContrato_Vigencia_Grupo_Consumivel_Excedente objMyExc = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(mySessao, myConexao);

                        // As in Remover_do_Rol, the delete is driven by the passed record's ID
                        // alone.
                        objMyExc.ID = objSKU.ID;

                        objMyExc.Excluir();
                    }
                    catch (Exception ex)
                    {
                        excErro = ex;
                    }
                    return excErro;
                }
                #endregion
            }
        }
    }
}
