/*
 * Represents one print template record and handles loading, saving and deleting it through stored
 * procedures. Every database call goes through the inherited connection, and any failure is
 * rethrown through Erros.Traduzir_Erro. Salvar and Excluir both write an event log after the
 * database call succeeds. Salvar first reads the stored row into a second instance so the log can
 * describe the template before and after the change. Descrever_Modo and Descrever_Habilitacao turn
 * the stored codes into the Portuguese text used in that log.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;


namespace BriveVan.Objetos
{
   public class clsModelo_Impressao : ClasseBase
   {
      #region Classes internas

      /// <summary>
      /// The numeric value of each member is what gets stored: Salvar sends (int)Modo as a TinyInt
      /// and _Carregar_Campos casts the stored integer back. Reordering the members would change
      /// what existing rows mean.
      /// </summary>
      public enum eModo
      {
         Uma_Chave,
         Varias_Chaves,
         Procedure
      }
      #endregion Classes internas


      #region Propriedades
      private eModo myModo = eModo.Uma_Chave;
      private int myOrdem = 0;
      private bool myBegin_Group = false;
      /// <summary>
      /// int.MinValue means the template has no database key yet. Salvar treats that as an insert,
      /// and Carregar and Excluir refuse to run with it.
      /// </summary>
      private int myID = int.MinValue;
      private string myClasse = string.Empty;
      private string myNome = string.Empty;
      private string myRPT = string.Empty;
      /// <summary>
      /// Together with a quantity of 1, this default is described as "Exatamente 1 marcado".
      /// </summary>
      private string myHabilita_Simbolo = "=";
      private int myHabilita_Quantidade = 1;
      /// <summary>
      /// Carregar never reads this value from the database, so callers must set it themselves.
      /// </summary>
      private string myLocal_Nome = string.Empty;


      public eModo Modo
      {
         get { return myModo; }
         set { myModo = value; }
      }
      public int Ordem
      {
         get { return myOrdem; }
         set { myOrdem = value; }
      }
      public bool Separador_Antes
      {
         get { return myBegin_Group; }
         set { myBegin_Group = value; }
      }
      #endregion Propriedades

      public int ID
      {
         get { return myID; }
         set { myID = value; }
      }
      public string Classe
      {
         get { return myClasse; }
         set { myClasse = value; }
      }
      public string Local_Nome
      {
         get { return myLocal_Nome; }
         set { myLocal_Nome = value; }
      }
      public string Nome
      {
         get { return myNome; }
         set { myNome = value; }
      }
      public string RPT
      {
         get { return myRPT; }
         set { myRPT = value; }
      }
      public string Habilita_Simbolo
      {
         get { return myHabilita_Simbolo; }
         set { myHabilita_Simbolo = value; }
      }
      public int Habilita_Quantidade
      {
         get { return myHabilita_Quantidade; }
         set { myHabilita_Quantidade = value; }
      }

      #region Construtores
      public clsModelo_Impressao(clsSessao objSessao)
         : base(objSessao)
      { }

      public clsModelo_Impressao(clsSessao objSessao, string sString_Conexao)
         : base(objSessao, sString_Conexao)
      { }

      public clsModelo_Impressao(clsSessao objSessao, ConexaoSqlClient objConexao)
         : base(objSessao, objConexao)
      { }
      #endregion Construtores



      #region Métodos
      /// <summary>
      /// Only Varias_Chaves and Procedure get their own text. Uma_Chave, and any integer cast in
      /// from the database that is not a defined member, fall to "Registro focado".
      /// </summary>
      public static string Descrever_Modo(eModo Modo)
      {
         switch (Modo)
         {
            case eModo.Varias_Chaves:
               return "Registros marcados";
            case eModo.Procedure:
               return "Procedure";
            default:
               return "Registro focado";
         }
      }
      /// <summary>
      /// Turns the symbol into an inclusive minimum. With quantity 2, "&gt;=" gives "2 ou mais
      /// marcados" and "&gt;" gives "3 ou mais marcados". Any other symbol, including the default
      /// "=", is described as an exact count.
      /// </summary>
      public static string Descrever_Habilitacao(string Simbolo, int Quantidade)
      {
         if (Simbolo == ">=")
            return string.Format("{0} ou mais marcados", Quantidade);

         if (Simbolo == ">")
            return string.Format("{0} ou mais marcados", Quantidade + 1);

         return Quantidade == 1 ? "Exatamente 1 marcado" : string.Format("Exatamente {0} marcados", Quantidade);
      }
      /// <summary>
      /// Builds the one-line text used as before/after in the log. For example: "Vendas: Recibo,
      /// arquivo rec.rpt, registro focado, exatamente 1 marcado, ordem 0", with ", com separador
      /// antes" added when Separador_Antes is set.
      /// </summary>
      public string Descrever()
      {
         return Local_Nome + ": " + Nome + ", arquivo " + RPT + ", " + 
            Descrever_Modo(Modo).ToLower() + ", " + 
            string.Format("{0}, ordem {1}", Descrever_Habilitacao(Habilita_Simbolo, Habilita_Quantidade).ToLower(), Ordem) +
            (Separador_Antes ? ", com separador antes" : string.Empty);
      }

      /// <summary>
      /// Returns false, leaving every field as it was, when no row matches the ID. It returns true
      /// after copying the first row's columns into the fields.
      /// </summary>
      public bool Carregar()
      {
         if (myID == int.MinValue)
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

         Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Impressao_Carregar_ID");
         objSP.Adicionar_Parametro("@ccrpt_id", SqlDbType.Int, myID);
         try
         {
            myConexao.Carregar_Stored_Procedure(objSP,
                                                ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
         }
         catch (Exception e)
         {
            throw Erros.Traduzir_Erro(e);
         }

         bool bReturn = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
         if (bReturn)
            _Carregar_Campos(objSP.Retorno_DataSet);

         // The DataSet is released here, so _Carregar_Campos must finish reading from it before
         // this line.
         objSP.Retorno_DataSet.Dispose();

         return bReturn;
      }

      /// <summary>
      /// Assumes the table has at least one row, which Carregar checks before calling. Text columns
      /// are trimmed, and Local_Nome is left untouched.
      /// </summary>
      private void _Carregar_Campos(DataSet dsQry)
      {
         DataRow qryRow = dsQry.Tables[0].Rows[0];
         myCarregado = true;

         myID = Convert.ToInt32(qryRow["ccrpt_id"]);
         myClasse = qryRow["ccrpt_class"].ToString().Trim();
         myNome = qryRow["ccrpt_name_pt"].ToString().Trim();
         myRPT = qryRow["ccrpt_rpt"].ToString().Trim();
         myModo = (eModo)Convert.ToInt32(qryRow["ccrpt_print_mode"]);
         myHabilita_Simbolo = qryRow["ccrpt_enable_symb"].ToString().Trim();
         myHabilita_Quantidade = Convert.ToInt32(qryRow["ccrpt_enable_qty"]);
         myOrdem = Convert.ToInt32(qryRow["ccrpt_order"]);
         myBegin_Group = Convert.ToBoolean(qryRow["ccrpt_begin_group"]);
      }


      public void Salvar(clsCALTARIX_Evento_Params_Simples Log_Params)
      {
         if (Classe.IsNullOrWhiteSpace())
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Local"));
         if (Nome.IsNullOrWhiteSpace())
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
         if (RPT.IsNullOrWhiteSpace())
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo do modelo"));


         // An unset ID means this call inserts a new row. Any other value means it updates the
         // existing row.
         bool Incluindo = (myID == int.MinValue);
         string Anterior = string.Empty;

         if (!Incluindo)
         {
            // A separate instance on the same session and connection reads the stored state, so
            // this object's unsaved values are not overwritten. Local_Nome is copied over because
            // Carregar does not load it, and the "before" text would otherwise lack it.
            clsModelo_Impressao objModelo = new clsModelo_Impressao(mySessao, myConexao);
            objModelo.ID = ID;
            objModelo.Local_Nome = Local_Nome;

            if (objModelo.Carregar())
               Anterior = objModelo.Descrever();
         }


         Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Impressao_Salvar");

         // On insert the ID parameter is left out entirely.
         if (!Incluindo)
            objSP.Adicionar_Parametro("@ccrpt_id", SqlDbType.Int, ID);

         objSP.Adicionar_Parametro("@ccrpt_class", SqlDbType.VarChar, Classe.Trim());
         objSP.Adicionar_Parametro("@ccrpt_name_pt", SqlDbType.VarChar, Nome.Trim());
         objSP.Adicionar_Parametro("@ccrpt_rpt", SqlDbType.VarChar, RPT.Trim());
         objSP.Adicionar_Parametro("@ccrpt_print_mode", SqlDbType.TinyInt, (int)Modo);
         objSP.Adicionar_Parametro("@ccrpt_enable_symb", SqlDbType.VarChar, Habilita_Simbolo);
         objSP.Adicionar_Parametro("@ccrpt_enable_qty", SqlDbType.Int, Habilita_Quantidade);
         objSP.Adicionar_Parametro("@ccrpt_order", SqlDbType.Int, Ordem);
         objSP.Adicionar_Parametro("@ccrpt_begin_group", SqlDbType.Bit, Separador_Antes);

         // The procedure's return value is the key of the saved row. It is written into ID, so
         // after an insert the object holds its new key and the log below records it.
         objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

         try
         {
            myConexao.Executar_Stored_Procedure(objSP);
            ID = Convert.ToInt32(objSP.Retorno_Valor);
         }
         catch(Exception e)
         {
            throw Erros.Traduzir_Erro(e);
         }
         myCarregado = true;



         // Log
         clsCALTARIX_Evento_Params_Full LogParams = Montar_Log(Log_Params);
         LogParams.Info_Observacoes = Incluindo ? Descrever() : "Antes: " + Anterior + ". Depois: " + Descrever();

         if (!Incluindo)
            LogParams.Info_Observacoes_XML.Add("Antes", Anterior);

         clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Incluindo ? BriveVan.Objetos.Eventos.eEventos.Modelo_Impressao_Incluido : BriveVan.Objetos.Eventos.eEventos.Modelo_Impressao_Alterado, LogParams);
      }


      /// <summary>
      /// Excluir reloads the row first, which overwrites any unsaved field values with the stored
      /// ones. The deletion log therefore describes what was actually deleted. It throws an
      /// informative message if another user already removed the row.
      /// </summary>
      public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
      {
         if (ID == int.MinValue)
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

         if (!Carregar())
            throw new MensagemInformativa_Exception("O modelo não existe mais: foi excluído por outro usuário.");


         Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Impressao_Excluir");
         objSP.Adicionar_Parametro("@ccrpt_id", SqlDbType.Int, ID);

         try
         {
            myConexao.Executar_Stored_Procedure(objSP);
         }
         catch(Exception e)
         {
            throw Erros.Traduzir_Erro(e);
         }


         // Log
         clsCALTARIX_Evento_Params_Full LogParams = Montar_Log(Log_Params);
         LogParams.Info_Observacoes = Descrever();

         clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, BriveVan.Objetos.Eventos.eEventos.Modelo_Impressao_Excluido, LogParams);
      }
      #endregion Métodos

      #region Utilidades
      /// <summary>
      /// Reads the current fields, including ID, so it must be called after Salvar has assigned the
      /// returned key. Only Fonte is taken from the caller's parameters.
      /// </summary>
      private clsCALTARIX_Evento_Params_Full Montar_Log(clsCALTARIX_Evento_Params_Simples Log_Params)
      {
         return new clsCALTARIX_Evento_Params_Full
         {
            Fonte = Log_Params.Fonte,
            Documento = Nome,
            Info_Chave = ID.ToString(),
            Info_Observacoes_XML =
            {
               { "Local", Local_Nome },
               { "Classe", Classe },
               { "Nome", Nome },
               { "RPT", RPT },
               { "Modo", Descrever_Modo(Modo) },
               { "Habilita", Descrever_Habilitacao(Habilita_Simbolo, Habilita_Quantidade) },
               { "Ordem", Ordem.ToString() },
               { "Separador_Antes", Separador_Antes ? "Sim" : "Não" }
            }
         };
      }
      #endregion Utilidades
   }
}
