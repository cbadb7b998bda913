/*
 * Maps visit records and their follow-up items to stored procedures: each object loads one row by
 * the Guid text in ID, saves by picking an insert or an update procedure, and deletes by ID.
 * Related records (client, seller, changing user, contact, service channel, project and
 * responsible employee) are kept as key strings filled by the load and turned into objects only
 * when their property is first read. Every lazy getter reuses the object's connection when it is
 * open; otherwise it builds the related object from the connection string and closes that object's
 * connection after loading. A visit's Visita_Item list comes from clsVisita_Item.Carregar_Itens,
 * followed by one Carregar per returned row. Every database error is rethrown through
 * Erros.Traduzir_Erro.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Transactions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
   /// <summary>
   /// A visit record keyed by a Guid string in ID; an empty or blank ID marks an object that has
   /// not been inserted yet, and Salvar uses that to choose between insert and update.
   /// </summary>
   public class clsVisita : ClasseBase
   {
      #region Campos
      public string ID { get; set; } = string.Empty;
      /// <summary>
      /// Unlike the item dates, Data is sent to both procedures as it stands, even when it still
      /// holds DateTime.MinValue.
      /// </summary>
      public DateTime Data { get; set; } = DateTime.MinValue;
      public string Historico { get; set; } = string.Empty;
      /// <summary>
      /// Saved in sein_cust_desc on its own; assigning Cliente does not change this name.
      /// </summary>
      public string Cliente_Nome { get; set; } = string.Empty;
      /// <summary>
      /// Filled from sein_contato on load but never sent by Salvar, which takes the name from the
      /// loaded Contato instead, or an empty string when there is no contact.
      /// </summary>
      public string Contato_Nome { get; set; } = string.Empty;
      public string Departamento { get; set; } = string.Empty;
      public string Telefone { get; set; } = string.Empty;
      public string Complemento { get; set; } = string.Empty;
      public string Tipo { get; set; } = string.Empty;
      public string Objetivo { get; set; } = string.Empty;
      /// <summary>
      /// Read from sein_regi_date on load; Salvar never sends it.
      /// </summary>
      public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
      /// <summary>
      /// Client key used by both the Cliente getter and Salvar, so the loaded key is saved again
      /// even when Cliente was never read.
      /// </summary>
      string myCust_Fkey = string.Empty;
      clsCliente myCliente = null;
      /// <summary>
      /// Holds the last update time as loaded; Salvar ignores it and sends DateTime.Now instead.
      /// </summary>
      public DateTime Data_Ult { get { return myData_Ult; } set { myData_Ult = value; } }
      DateTime myData_Ult = DateTime.MinValue;
      /// <summary>
      /// Key of the user behind the last change as loaded; it feeds only the read-only Usuario
      /// getter, because Salvar sends the session user.
      /// </summary>
      string myCuse_Fkey = string.Empty;
      clsUsuario myUsuario_Alteracao = null;


      clsVendedor myVendedor = null;
      string mySell_Fkey = string.Empty;

      /// <summary>
      /// The contact and channel keys hold the column text from the row; an empty string means no
      /// link, and Salvar then sends NULL because the matching getter returns null.
      /// </summary>
      string mySein_cont_id = string.Empty;
      private clsContato myContato = null;

      string mySein_canat_id = string.Empty;
      private clsCanal_Atendimento myCanal_Atendimento = null;
      public string Atividade { get; set; } = string.Empty;

      /// <summary>
      /// Cache for Visita_Item; null means the items have not been read yet.
      /// </summary>
      List<clsVisita_Item> myVisita_Item = null;
      public List<clsVisita_Item> Visita_Item
      {
         get
         {
            if (myVisita_Item == null)
            {
               // The list is built once and cached; an open connection is shared with the items,
               // otherwise each item gets its own connection from the connection string. With an
               // empty ID the getter returns null rather than an empty list.
               if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
               {
                  if (ID != string.Empty)
                  {
                     // The cache is assigned before any query runs, so if a load below throws, the
                     // list stays cached with the items added so far, and later reads return it
                     // without querying again.
                     myVisita_Item = new List<clsVisita_Item>();
                     clsVisita_Item objVisita_Item = new clsVisita_Item(mySessao, myConexao);
                     objVisita_Item.Sein_fkey = this.ID;
                     // This first object only carries Sein_fkey to fetch the item rows; it is then
                     // replaced by one fresh object per row.
                     DataTable dtVisita_Item = objVisita_Item.Carregar_Itens();
                     foreach (DataRow dr in dtVisita_Item.Rows)
                     {
                        objVisita_Item = new clsVisita_Item(mySessao, myConexao);
                        // Each item is loaded by the value of column siit_pkey, so one detail
                        // query runs per row returned by Carregar_Itens.
                        objVisita_Item.ID = dr["siit_pkey"].ToString();
                        objVisita_Item.Carregar();
                        myVisita_Item.Add(objVisita_Item);
                     }
                  }
               }
               else
               {
                  if (ID != string.Empty)
                  {
                     myVisita_Item = new List<clsVisita_Item>();
                     clsVisita_Item objVisita_Item = new clsVisita_Item(mySessao, myConexao.String_Conexao);
                     objVisita_Item.Sein_fkey = this.ID;
                     DataTable dtVisita_Item = objVisita_Item.Carregar_Itens();
                     foreach (DataRow dr in dtVisita_Item.Rows)
                     {
                        objVisita_Item = new clsVisita_Item(mySessao, myConexao.String_Conexao);
                        objVisita_Item.ID = dr["siit_pkey"].ToString();
                        objVisita_Item.Carregar();
                        // Each item here owns a connection built from the connection string;
                        // closing it right after Carregar keeps one connection per item from
                        // staying open.
                        objVisita_Item.Conexao.Fechar();
                        myVisita_Item.Add(objVisita_Item);
                     }
                  }
               }
            }
            return myVisita_Item;
         }
         // Assigning a list replaces the cache, so the getter does not query again until the field
         // is null.
         set { myVisita_Item = value; }
      }


      /// <summary>
      /// Saved as a bit parameter and read back with Convert.ToBoolean.
      /// </summary>
      bool myEfetivada = false;
      public bool Efetivada { get { return myEfetivada; } set { myEfetivada = value; } }
      #endregion
      #region Propriedades

      public clsCliente Cliente
      {
         get
         {
            // Lazy load: the client is read once from myCust_Fkey and cached until
            // _Carregar_Campos clears it.
            if (myCliente == null)
            {
               if (myCust_Fkey != string.Empty)
               {
                  if (myConexao.Estado_Conexao == ConnectionState.Open)
                  {
                     myCliente = new clsCliente(mySessao, myConexao);
                     myCliente.ID = myCust_Fkey;
                     myCliente.Carregar();
                  }
                  else
                  {
                     myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                     myCliente.ID = myCust_Fkey;
                     myCliente.Carregar();
                     // Only a connection this getter opened itself is closed; a shared open
                     // connection is left open for the caller.
                     myCliente.Conexao.Fechar();
                  }
               }

            }
            return myCliente;
         }
         set
         {
            myCliente = value;
            // Assigning null keeps the old key, so Salvar still sends the previous client key.
            if (value != null)
               myCust_Fkey = myCliente.ID;
         }
      }

      /// <summary>
      /// Lazy seller lookup by mySell_Fkey, with the same open-or-new connection rule as Cliente.
      /// </summary>
      public clsVendedor Vendedor
      {
         get
         {
            if (myVendedor == null)
            {
               if (mySell_Fkey != string.Empty)
               {
                  if (myConexao.Estado_Conexao == ConnectionState.Open)
                  {
                     myVendedor = new clsVendedor(mySessao, myConexao);
                     myVendedor.ID = mySell_Fkey;
                     myVendedor.Carregar();
                  }
                  else
                  {
                     myVendedor = new clsVendedor(mySessao, myConexao.String_Conexao);
                     myVendedor.ID = mySell_Fkey;
                     myVendedor.Carregar();
                     myVendedor.Conexao.Fechar();
                  }
               }
            }
            return myVendedor;
         }
         set
         {
            myVendedor = value;
            // As with Cliente, assigning null leaves mySell_Fkey unchanged.
            if (value != null)
               mySell_Fkey = myVendedor.ID;
         }
      }

      /// <summary>
      /// Read-only view of the user behind the last change, loaded by myCuse_Fkey; the clsUsuario
      /// constructors used here take no session, unlike the other related objects.
      /// </summary>
      public clsUsuario Usuario
      {
         get
         {
            if (myUsuario_Alteracao == null)
            {
               if (myCuse_Fkey != string.Empty)
               {
                  if (myConexao.Estado_Conexao == ConnectionState.Open)
                  {
                     myUsuario_Alteracao = new clsUsuario(myConexao);
                     myUsuario_Alteracao.ID = myCuse_Fkey;
                     myUsuario_Alteracao.Carregar();
                  }
                  else
                  {
                     myUsuario_Alteracao = new clsUsuario(myConexao.String_Conexao);
                     myUsuario_Alteracao.ID = myCuse_Fkey;
                     myUsuario_Alteracao.Carregar();
                     myUsuario_Alteracao.Conexao.Fechar();
                  }
               }

            }
            return myUsuario_Alteracao;
         }
      }

      /// <summary>
      /// Unlike Cliente, this getter tests the key with IsNullOrWhiteSpace, so a key made only of
      /// spaces also counts as no link and returns null.
      /// </summary>
      public clsContato Contato
      {
         get
         {
            // A blank key skips loading and returns null.
            if (myContato == null && !mySein_cont_id.IsNullOrWhiteSpace())
            {
               if (myConexao.Estado_Conexao == ConnectionState.Open)
               {
                  myContato = new clsContato(mySessao, myConexao);
                  myContato.ID = mySein_cont_id;
                  myContato.Carregar();
               }
               else
               {
                  myContato = new clsContato(mySessao, myConexao.String_Conexao);
                  myContato.ID = mySein_cont_id;
                  myContato.Carregar();
                  myContato.Conexao.Fechar();
               }
            }

            return myContato;
         }
         // Unlike Cliente and Vendedor, assigning null here also clears the stored key.
         set { myContato = value; if (value != null) mySein_cont_id = myContato.ID; else mySein_cont_id = string.Empty; }
      }

      /// <summary>
      /// Same lazy rule as Contato, keyed on mySein_canat_id; Salvar reads this property to decide
      /// between the key and NULL.
      /// </summary>
      public clsCanal_Atendimento Canal_Atendimento
      {
         get
         {
            if (myCanal_Atendimento == null && !mySein_canat_id.IsNullOrWhiteSpace())
            {
               if (myConexao.Estado_Conexao == ConnectionState.Open)
               {
                  myCanal_Atendimento = new clsCanal_Atendimento(mySessao, myConexao);
                  myCanal_Atendimento.ID = mySein_canat_id;
                  myCanal_Atendimento.Carregar();
               }
               else
               {
                  myCanal_Atendimento = new clsCanal_Atendimento(mySessao, myConexao.String_Conexao);
                  myCanal_Atendimento.ID = mySein_canat_id;
                  myCanal_Atendimento.Carregar();
                  myCanal_Atendimento.Conexao.Fechar();
               }
            }

            return myCanal_Atendimento;
         }
         set { myCanal_Atendimento = value; if (value != null) mySein_canat_id = myCanal_Atendimento.ID; else mySein_canat_id = string.Empty; }
      }

      string mySein_proj_fkey = string.Empty;
      /// <summary>
      /// Read-only key, so a project is linked only through the Projeto setter or a load.
      /// </summary>
      public string Projeto_ID { get => mySein_proj_fkey; }
      clsProjeto myProjeto = null;
      /// <summary>
      /// Same lazy rule as Contato, keyed on mySein_proj_fkey; assigning null clears the key, so
      /// the next Salvar sends NULL for the project.
      /// </summary>
      public clsProjeto Projeto
      {
         get
         {
            if (myProjeto == null && !mySein_proj_fkey.IsNullOrWhiteSpace())
            {
               if (myConexao.Estado_Conexao == ConnectionState.Open)
               {
                  myProjeto = new clsProjeto(mySessao, myConexao);
                  myProjeto.ID = mySein_proj_fkey;
                  myProjeto.Carregar();
               }
               else
               {
                  myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                  myProjeto.ID = mySein_proj_fkey;
                  myProjeto.Carregar();
                  myProjeto.Conexao.Fechar();
               }
            }

            return myProjeto;
         }
         set { myProjeto = value; if (value != null) mySein_proj_fkey = myProjeto.ID; else mySein_proj_fkey = string.Empty; }
      }
      #endregion
      #region Construtores

      /// <summary>
      /// The constructors only forward the session and either a connection string or an existing
      /// connection to the base; the lazy getters later choose their branch by that connection's
      /// state.
      /// </summary>
      public clsVisita() : base(null)
      {
      }
      public clsVisita(clsSessao objSessao) : base(objSessao)
      {
      }
      public clsVisita(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
      {
      }

      /// <summary>
      /// When the connection passed here is open, every lazy getter and the Visita_Item list share
      /// it and leave it open.
      /// </summary>
      public clsVisita(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
      {
      }
      #endregion
      #region Métodos

      public void Salvar()
      {
         Stored_Procedure objSP;

         // A blank ID means the record is new: the insert procedure returns the generated key
         // through @chave, while the update procedure needs ID to parse as a Guid.
         if (string.IsNullOrWhiteSpace(ID))
         {
            objSP = new Stored_Procedure("sp_clsVisita_Salvar_Inserir_V2");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
         }
         else
         {
            objSP = new Stored_Procedure("sp_clsVisita_Salvar_Atualizar_V2");
            objSP.Adicionar_Parametro("@sein_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
         }
         // Keys and texts are sent as they stand, so an empty client or seller key goes as an
         // empty Char value, not as NULL.
         objSP.Adicionar_Parametro("@sein_date", SqlDbType.DateTime, Data);
         objSP.Adicionar_Parametro("@sein_cust_fkey", SqlDbType.Char, myCust_Fkey);
         objSP.Adicionar_Parametro("@sein_sell_fkey", SqlDbType.Char, mySell_Fkey);
         objSP.Adicionar_Parametro("@sein_memo", SqlDbType.VarChar, Historico);
         objSP.Adicionar_Parametro("@sein_cust_desc", SqlDbType.VarChar, Cliente_Nome);
         objSP.Adicionar_Parametro("@sein_tipo", SqlDbType.VarChar, Tipo);
         objSP.Adicionar_Parametro("@sein_departamento", SqlDbType.VarChar, Departamento);
         // The update time is always the local clock at save time, whatever Data_Ult holds.
         objSP.Adicionar_Parametro("@sein_upda_date", SqlDbType.DateTime, DateTime.Now);
         // The changing user is taken from the session user, not from the loaded Usuario, so every
         // save records who saved last.
         objSP.Adicionar_Parametro("@sein_cuse_fkey", SqlDbType.Char, myUsuario.ID);
         objSP.Adicionar_Parametro("@sein_telefone", SqlDbType.VarChar, Telefone);
         objSP.Adicionar_Parametro("@sein_complemento", SqlDbType.VarChar, Complemento);
         objSP.Adicionar_Parametro("@sein_objetivo", SqlDbType.VarChar, Objetivo);
         objSP.Adicionar_Parametro("@sein_efetivada", SqlDbType.Bit, myEfetivada);
         // Contact, channel and project are read through their properties, so a key read by
         // Carregar is kept even when its object was never accessed.
         if (Contato != null)
         {
            // Contact key and name are sent together from the same loaded object; with no contact,
            // the key is NULL and the name an empty string.
            objSP.Adicionar_Parametro("@sein_cont_id", SqlDbType.Int, myContato.ID);
            objSP.Adicionar_Parametro("@sein_contato", SqlDbType.VarChar, myContato.Nome);
         }
         else
         {
            objSP.Adicionar_Parametro("@sein_cont_id", SqlDbType.Int, DBNull.Value);
            objSP.Adicionar_Parametro("@sein_contato", SqlDbType.VarChar, string.Empty);
         }

         if (Canal_Atendimento != null)
            objSP.Adicionar_Parametro("@sein_canat_id", SqlDbType.Int, myCanal_Atendimento.ID);
         else
            objSP.Adicionar_Parametro("@sein_canat_id", SqlDbType.Int, DBNull.Value);

         // Activity text is sent even when empty; only the contact, channel and project links fall
         // back to NULL.
         objSP.Adicionar_Parametro("@sein_atividade", SqlDbType.VarChar, Atividade);

         if (Projeto != null)
            objSP.Adicionar_Parametro("@sein_proj_fkey", SqlDbType.Int, myProjeto.ID);
         else
            objSP.Adicionar_Parametro("@sein_proj_fkey", SqlDbType.Int, DBNull.Value);

         // A failure is translated and rethrown before the ID step below, so ID and myCarregado
         // stay as they were.
         try
         {
            myConexao.Executar_Stored_Procedure(objSP);
         }
         catch (Exception err)
         {
            throw Erros.Traduzir_Erro(err);
         }
         // ID is filled only after a successful insert, so a failed insert leaves the object still
         // new and a retry inserts again.
         if (string.IsNullOrWhiteSpace(ID))
         {
            ID = objSP.Retorno_Valor.ToString();
            myCarregado = true;
         }
      }

      /// <summary>
      /// Loads the row for ID through sp_clsVisita_Carregar_ID and returns whether one was found;
      /// related objects are not loaded here, only their keys are refreshed.
      /// </summary>
      public bool Carregar()
      {
         // Guid.Parse throws if ID is not a valid Guid.
         if (string.IsNullOrWhiteSpace(ID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

         Stored_Procedure objSP = new Stored_Procedure("sp_clsVisita_Carregar_ID");
         objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

         try
         {
            myConexao.Carregar_Stored_Procedure(objSP);
         }
         catch (Exception err)
         {
            throw Erros.Traduzir_Erro(err);
         }

         // A missing record leaves all fields unchanged and returns false instead of throwing.
         if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
         {
            _Carregar_Campos(objSP.Retorno_DataSet);
         }
         // The row count is read again before the DataSet is disposed; the fields were already
         // copied into the object, so nothing still uses the DataSet afterwards.
         bool carregado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0; objSP.Retorno_DataSet.Dispose(); objSP = null;
         return carregado;
      }

      /// <summary>
      /// Reads only the first row of the first table and clears every cached related object, so the
      /// getters reload them from the new keys on next access.
      /// </summary>
      private void _Carregar_Campos(DataSet dsQry)
      {
         // Every key below is followed by clearing its cached object, so after a load with
         // different keys no getter returns an object from the earlier record.
         myCarregado = true;

         ID = dsQry.Tables[0].Rows[0]["sein_pkey"].ToString();
         // Convert.ToDateTime throws on a DBNull in sein_date, sein_upda_date or sein_regi_date.
         Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sein_date"]);
         myCust_Fkey = (dsQry.Tables[0].Rows[0]["sein_cust_fkey"].ToString());
         myCliente = null;
         mySell_Fkey = (dsQry.Tables[0].Rows[0]["sein_sell_fkey"].ToString());
         myVendedor = null;
         Historico = dsQry.Tables[0].Rows[0]["sein_memo"].ToString();
         Cliente_Nome = dsQry.Tables[0].Rows[0]["sein_cust_desc"].ToString();
         Tipo = dsQry.Tables[0].Rows[0]["sein_tipo"].ToString();
         Contato_Nome = dsQry.Tables[0].Rows[0]["sein_contato"].ToString();
         Departamento = dsQry.Tables[0].Rows[0]["sein_departamento"].ToString();
         myData_Ult = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sein_upda_date"]);
         myCuse_Fkey = (dsQry.Tables[0].Rows[0]["sein_cuse_fkey"].ToString());
         myUsuario_Alteracao = null;
         Telefone = dsQry.Tables[0].Rows[0]["sein_telefone"].ToString();
         Complemento = dsQry.Tables[0].Rows[0]["sein_complemento"].ToString();
         Objetivo = dsQry.Tables[0].Rows[0]["sein_objetivo"].ToString();
         // A NULL in sein_efetivada makes Convert.ToBoolean throw, like the date columns.
         myEfetivada = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sein_efetivada"]);
         Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sein_regi_date"]);
         // A null column becomes an empty string, which the lazy getters treat as no link.
         mySein_cont_id = dsQry.Tables[0].Rows[0]["sein_cont_id"].ToString();
         myContato = null;
         mySein_canat_id = dsQry.Tables[0].Rows[0]["sein_canat_id"].ToString();
         myCanal_Atendimento = null;
         Atividade = dsQry.Tables[0].Rows[0]["sein_atividade"].ToString();
         mySein_proj_fkey = dsQry.Tables[0].Rows[0]["sein_proj_fkey"].ToString();
         myProjeto = null;
      }

      /// <summary>
      /// Deletes the row by ID; the object keeps its ID and field values afterwards, and no cached
      /// item or related object is cleared.
      /// </summary>
      public void Excluir()
      {
         if (string.IsNullOrWhiteSpace(ID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

         Stored_Procedure objSP = new Stored_Procedure("sp_clsVisita_Excluir");
         // As in Carregar, an ID that is not a Guid throws from Guid.Parse before the procedure
         // runs.
         objSP.Adicionar_Parametro("@sein_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

         try
         {
            myConexao.Executar_Stored_Procedure(objSP);
         }
         catch (Exception err)
         {
            throw Erros.Traduzir_Erro(err);
         }
      }
   }

   /// <summary>
   /// A follow-up item of a visit; Sein_fkey holds the parent visit ID and must be a valid Guid for
   /// saving or listing.
   /// </summary>
   public class clsVisita_Item : ClasseBase
   {
      #region Campos
      public string ID { get; set; } = string.Empty;
      public string Sein_fkey { get; set; } = string.Empty;

      string mySiit_empl_fkey = string.Empty;
      /// <summary>
      /// Read-only key of the responsible employee, changed only by the Responsavel setter or by a
      /// load.
      /// </summary>
      public string Responsavel_ID { get => mySiit_empl_fkey; }

      clsFuncionario myResponsavel = null;

      /// <summary>
      /// DateTime.MinValue stands for no date in all three date fields: Salvar turns it into NULL,
      /// and a load leaves it in place when the column is NULL.
      /// </summary>
      public DateTime Data_Conclusao { get; set; } = DateTime.MinValue;
      public DateTime Data_Prevista { get; set; } = DateTime.MinValue;
      public string Descricao { get; set; } = string.Empty;
      public string Conclusao { get; set; } = string.Empty;
      public DateTime Data_Lembrete { get; set; } = DateTime.MinValue;
      /// <summary>
      /// Kept as text; the load uses ToString, so a NULL column becomes an empty string, which
      /// Salvar turns back into NULL.
      /// </summary>
      public string Email_Id { get; set; } = string.Empty;

      #endregion
      #region Propriedades

      /// <summary>
      /// Lazy employee lookup keyed on mySiit_empl_fkey, with the same open-or-new connection rule
      /// as the visit's getters.
      /// </summary>
      public clsFuncionario Responsavel
      {
         get
         {
            if (myResponsavel == null)
            {
               if (!mySiit_empl_fkey.IsNullOrWhiteSpace())
               {
                  if (myConexao.Estado_Conexao == ConnectionState.Open)
                  {
                     myResponsavel = new clsFuncionario(mySessao, myConexao);
                     myResponsavel.ID = mySiit_empl_fkey;
                     myResponsavel.Carregar();
                  }
                  else
                  {
                     myResponsavel = new clsFuncionario(mySessao, myConexao.String_Conexao);
                     myResponsavel.ID = mySiit_empl_fkey;
                     myResponsavel.Carregar();
                     myResponsavel.Conexao.Fechar();
                  }
               }

            }
            return myResponsavel;
         }
         set { myResponsavel = value; if (value != null) mySiit_empl_fkey = myResponsavel.ID; else mySiit_empl_fkey = string.Empty; }
      }

      #endregion
      #region Construtores

      public clsVisita_Item() : base(null)
      {
      }
      public clsVisita_Item(clsSessao objSessao) : base(objSessao)
      {
      }
      public clsVisita_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
      {
      }

      public clsVisita_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
      {
      }
      #endregion
      #region Métodos

      /// <summary>
      /// Same insert-or-update rule as clsVisita.Salvar, keyed on ID.
      /// </summary>
      public void Salvar()
      {
         Stored_Procedure objSP;

         if (string.IsNullOrWhiteSpace(ID))
         {
            objSP = new Stored_Procedure("sp_clsVisita_Item_Salvar_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
         }
         else
         {
            objSP = new Stored_Procedure("sp_clsVisita_Item_Salvar_Atualizar");
            objSP.Adicionar_Parametro("@siit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
         }
         // The parent key is required on both insert and update; an empty or non-Guid Sein_fkey
         // throws from Guid.Parse before anything runs.
         objSP.Adicionar_Parametro("@siit_sein_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Sein_fkey));
         objSP.Adicionar_Parametro("@siit_descricao", SqlDbType.VarChar, Descricao);
         // DateTime.MinValue means unset and is saved as NULL.
         if (Data_Conclusao != DateTime.MinValue)
            objSP.Adicionar_Parametro("@siit_data_conclusao", SqlDbType.DateTime, Data_Conclusao);
         else
            objSP.Adicionar_Parametro("@siit_data_conclusao", SqlDbType.DateTime, DBNull.Value);
         objSP.Adicionar_Parametro("@siit_conclusao_memo", SqlDbType.Char, Conclusao);
         if (Data_Prevista != DateTime.MinValue)
            objSP.Adicionar_Parametro("@siit_data_prevista", SqlDbType.DateTime, Data_Prevista);
         else
            objSP.Adicionar_Parametro("@siit_data_prevista", SqlDbType.DateTime, DBNull.Value);

         if (Data_Lembrete != DateTime.MinValue)
            objSP.Adicionar_Parametro("@siit_data_lembrete", SqlDbType.DateTime, Data_Lembrete);
         else
            objSP.Adicionar_Parametro("@siit_data_lembrete", SqlDbType.DateTime, DBNull.Value);
         // Only an exactly empty Email_Id becomes NULL; any other text is sent as an Int
         // parameter.
         if (Email_Id != String.Empty)
            objSP.Adicionar_Parametro("@siit_email_id", SqlDbType.Int, Email_Id);
         else
            objSP.Adicionar_Parametro("@siit_email_id", SqlDbType.Int, DBNull.Value);

         // A key made only of spaces is also saved as NULL, matching the test the Responsavel
         // getter uses.
         if (!mySiit_empl_fkey.IsNullOrWhiteSpace())
            objSP.Adicionar_Parametro("@siit_empl_fkey", SqlDbType.Char, mySiit_empl_fkey);
         else
            objSP.Adicionar_Parametro("@siit_empl_fkey", SqlDbType.Char, DBNull.Value);
         try
         {
            myConexao.Executar_Stored_Procedure(objSP);
         }
         catch (Exception err)
         {
            throw Erros.Traduzir_Erro(err);
         }
         if (string.IsNullOrWhiteSpace(ID))
         {
            ID = objSP.Retorno_Valor.ToString();
            myCarregado = true;
         }
      }

      /// <summary>
      /// Same flow as clsVisita.Carregar: it throws on an empty ID, and when no row matches it
      /// returns false and leaves the fields as they were.
      /// </summary>
      public bool Carregar()
      {
         if (string.IsNullOrWhiteSpace(ID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

         Stored_Procedure objSP = new Stored_Procedure("sp_clsVisita_Item_Carregar_ID");
         objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

         try
         {
            myConexao.Carregar_Stored_Procedure(objSP);
         }
         catch (Exception err)
         {
            throw Erros.Traduzir_Erro(err);
         }

         if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
         {
            _Carregar_Campos(objSP.Retorno_DataSet);
         }
         bool carregado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0; objSP.Retorno_DataSet.Dispose(); objSP = null;
         return carregado;
      }

      /// <summary>
      /// Returns the item rows of the visit given by Sein_fkey and closes the connection
      /// afterwards, unless it was passed in by the caller.
      /// </summary>
      public DataTable Carregar_Itens()
      {
         // Needs Sein_fkey set to the visit's Guid; a blank or malformed value throws from
         // Guid.Parse before any call.
         Stored_Procedure objSP = new Stored_Procedure("sp_clsVisitas_Itens_Carregar");
         objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(Sein_fkey));

         try
         {
            this.myConexao.Executar_Stored_Procedure(objSP);
         }
         catch (Exception err)
         {
            throw Erros.Traduzir_Erro(err);
         }
         myConexao.Carregar_Stored_Procedure(objSP);
         if (myFechar_Conexao)
            myConexao.Fechar();
         // The returned table comes from the already filled DataSet, so callers such as
         // Visita_Item can read its rows after the connection is closed.
         return objSP.Retorno_DataSet.Tables[0];
      }

      private void _Carregar_Campos(DataSet dsQry)
      {
         myCarregado = true;

         // Sein_fkey is overwritten from the row, so a loaded item always points at the visit it
         // is stored under, whatever was set before.
         ID = dsQry.Tables[0].Rows[0]["siit_pkey"].ToString();
         Sein_fkey = (dsQry.Tables[0].Rows[0]["siit_sein_fkey"].ToString());
         Descricao = dsQry.Tables[0].Rows[0]["siit_descricao"].ToString();
         // A NULL completion date leaves Data_Conclusao at its previous value, DateTime.MinValue
         // on a fresh object.
         if (!(dsQry.Tables[0].Rows[0]["siit_data_conclusao"] == DBNull.Value))
            Data_Conclusao = (DateTime)dsQry.Tables[0].Rows[0]["siit_data_conclusao"];
         Conclusao = dsQry.Tables[0].Rows[0]["siit_conclusao_memo"].ToString();
         if (!(dsQry.Tables[0].Rows[0]["siit_data_prevista"] == DBNull.Value))
            Data_Prevista = (DateTime)dsQry.Tables[0].Rows[0]["siit_data_prevista"];
         // DBNull.ToString() is empty, so this test skips a NULL reminder date.
         if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["siit_data_lembrete"].ToString()))
            Data_Lembrete = (DateTime)dsQry.Tables[0].Rows[0]["siit_data_lembrete"];
         Email_Id = dsQry.Tables[0].Rows[0]["siit_email_id"].ToString();

         // Clearing myResponsavel next to the new key makes the next read of Responsavel load the
         // employee again from that key.
         mySiit_empl_fkey = dsQry.Tables[0].Rows[0]["siit_empl_fkey"].ToString();
         myResponsavel = null;
      }
      #endregion
   }
   #endregion
}
