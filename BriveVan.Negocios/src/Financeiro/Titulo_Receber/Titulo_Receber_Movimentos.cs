/*
 * Loads every movement of one receivable title into Itens for display. Carregar resolves the
 * title's ID from its Pkey when needed, runs the movements stored procedure on a connection it
 * owns, builds a Titulo_Receber_Movimento per row and raises PropertyChanged for Itens once the
 * list is complete. Errors are returned, not thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{

    public class Titulo_Receber_Movimentos : ClasseBaseNegocios, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private List<Titulo_Receber_Movimento> myMovimentos = new List<Titulo_Receber_Movimento>();

        public Objetos.clsTitulo_Receber Titulo_Receber { get; set; }

        public List<Titulo_Receber_Movimento> Itens
        {
            get { return myMovimentos; }
            private set { myMovimentos = value; NotifyPropertyChanged(); }
        }

        public Titulo_Receber_Movimentos(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        public System.Exception Carregar(Objetos.clsTitulo_Receber objTitulo_Receber)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                // Writes the field, not the property, so no notification fires until the list is
                // filled. After a failure, Itens holds whatever was loaded so far.
                myMovimentos = new List<Titulo_Receber_Movimento>();

                // The argument is used only when no title was set before, so on later calls an
                // earlier Titulo_Receber wins over objTitulo_Receber.
                if (this.Titulo_Receber == null)
                {
                    this.Titulo_Receber = objTitulo_Receber;
                }

                // int.MinValue marks an unset ID. The ID is then looked up from the Pkey and
                // stored back on the title object.
                if (this.Titulo_Receber.ID == int.MinValue)
                {
                    if (this.Titulo_Receber.Pkey.IsNullOrWhiteSpace())
                    {
                        return new System.Exception("ID ou Pkey do título não informado.");
                    }
                    else
                    {
                        // Single quotes in the key are doubled so it stays within the SQL string
                        // literal.
                        this.Titulo_Receber.ID = Convert.ToInt32(objConexao.Pegar_Campo(
                            "SELECT tore_id FROM Account_ToReceive WHERE tore_pkey = '" + this.Titulo_Receber.Pkey.Replace("'", "''") + "'", null));
                    }
                }

                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Titulo_Receber_Movimentos_Carregar");
                objSP.Adicionar_Parametro("@tore_id", System.Data.SqlDbType.Int, this.Titulo_Receber.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);

                foreach (System.Data.DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Titulo_Receber_Movimento i = new Titulo_Receber_Movimento();
                    i.Carregar(dr);
                    myMovimentos.Add(i);
                }

                // Raised by name because the list was built through the field rather than the
                // property.
                NotifyPropertyChanged("Itens");

                return null;
            }
            catch (System.Exception objExcept)
            {
                return objExcept;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }

}
