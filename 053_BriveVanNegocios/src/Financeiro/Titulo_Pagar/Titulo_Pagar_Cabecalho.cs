/*
 * Holds the payable title being edited on the inherited connection and raises PropertyChanged when
 * Titulo is assigned through its property. Novo and Carregar replace the title by writing the
 * field, so they raise no notification themselves; Titulo_Pagar raises one for the whole header
 * after calling them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using CALTARIX.Std.Extensions;
using CALTARIX.IO;

using BriveVan.Objetos;
using BriveVan.Global;

using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Titulo_Pagar_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Campos
        private clsTitulo_Pagar myTitulo;
        #endregion

        #region Eventos
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Propriedades
        public clsTitulo_Pagar Titulo
        {
            get { return myTitulo; }
            set
            {
                myTitulo = value;
                NotifyPropertyChanged();
            }
        }
        #endregion

        #region Construtores
        public Titulo_Pagar_Cabecalho(clsSessao objSessao) : base(objSessao) { }
        public Titulo_Pagar_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Titulo_Pagar_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        public void Novo()
        {
            myTitulo = new clsTitulo_Pagar(GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        public void Duplicar()
        {
            // Clearing the ID leaves the other fields of the title as they were. The emission date
            // is replaced with the database server's date, read through a separate connection that
            // is closed right afterwards.
            myTitulo.ID = string.Empty;

            ConexaoSqlClient conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            myTitulo.Data_Emissao = conexao.Pegar_Data_Servidor();
            conexao.Fechar();
        }

        public void Carregar(clsTitulo_Pagar objTitulo)
        {
            myTitulo = new clsTitulo_Pagar(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // An ID that IsNullOrWhiteSpace reports as blank leaves a fresh, unloaded title in
            // place instead of calling Carregar.
            if (!objTitulo.ID.IsNullOrWhiteSpace())
            {
                myTitulo.ID = objTitulo.ID;
                myTitulo.Carregar();

                // The Fornecedor value is discarded; only the getter's effects matter, and they
                // happen here, before Titulo_Pagar.Carregar closes the connection.
                _ = myTitulo.Fornecedor;
            }
        }
    }
}
