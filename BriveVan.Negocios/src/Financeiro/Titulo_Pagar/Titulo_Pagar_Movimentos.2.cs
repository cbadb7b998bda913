/*
 * Loads and holds the movements of one payable title as a list of Titulo_Pagar_Movimento display
 * rows. Carregar runs the movement procedure on its own connection, turns each result row into an
 * item, and raises PropertyChanged for Itens once the list is complete.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{ 
    public class Titulo_Pagar_Movimentos : ClasseBaseNegocios, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {

                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Kept from the first Carregar call; later calls do not replace it.
        /// </summary>
        public clsTitulo_Pagar Titulo_Pagar { get; set; }

        private List<Titulo_Pagar_Movimento> myMovimentos = new List<Titulo_Pagar_Movimento>();
        public List<Titulo_Pagar_Movimento> Itens
        {
            get { return myMovimentos; }
            private set
            {
                myMovimentos = value;
                NotifyPropertyChanged("Itens");
            }
        }

        public Titulo_Pagar_Movimentos(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
            
        }

        /// <summary>
        /// The title passed in supplies the ID for the procedure. When the kept title has no Pkey,
        /// its Pkey is loaded through the connection first. A new list replaces the old one before
        /// querying, so holders of the previous Itens reference keep the old list, and a failure
        /// leaves Itens empty or partly filled.
        /// </summary>
        public Exception Carregar(clsTitulo_Pagar objTitulo_Pagar)
        {
            ConexaoSqlClient acessoBd = null;

            try
            {
                acessoBd = new ConexaoSqlClient(myString_Conexao);

                myMovimentos = new List<Titulo_Pagar_Movimento>();

                if (this.Titulo_Pagar == null) this.Titulo_Pagar = objTitulo_Pagar;

                if (Titulo_Pagar.Pkey.IsNullOrWhiteSpace())
                {
                    Titulo_Pagar.Conexao = acessoBd;
                    Titulo_Pagar.Carregar_Atributo(Titulo_Pagar, "Pkey");
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Movimentos_Carregar");
                sp.Adicionar_Parametro("@topa_id", SqlDbType.Int, objTitulo_Pagar.ID);

                acessoBd.Carregar_Stored_Procedure(sp);

                // Only the first result table is read; each row becomes one item, in result order.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Titulo_Pagar_Movimento objMovimento = new Titulo_Pagar_Movimento();
                    objMovimento.Carregar(dr);
                    myMovimentos.Add(objMovimento);
                }

                NotifyPropertyChanged("Itens");

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (acessoBd != null && acessoBd.Estado_Conexao == ConnectionState.Open) acessoBd.Fechar();
            }
        }
    }
}
