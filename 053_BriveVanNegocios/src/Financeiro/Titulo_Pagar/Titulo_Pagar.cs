/*
 * Wraps a Titulo_Pagar_Cabecalho for binding: each time the header object is replaced,
 * PropertyChanged is raised for Cabecalho, and Carregado records whether the current header came
 * from the database. Both constructors start from Novo. Carregar reloads the header by the current
 * title's ID through a short-lived connection and then swaps it in.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Titulo_Pagar : INotifyPropertyChanged
    {
        #region Campos
        private Titulo_Pagar_Cabecalho myCabecalho;
        #endregion

        #region Eventos
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Propriedades
        public Titulo_Pagar_Cabecalho Cabecalho
        {
            get => myCabecalho;
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }
        public Boolean Carregado { get; private set; } = false;
        #endregion

        #region Construtores
        public Titulo_Pagar(clsTitulo_Pagar objTitulo)
        {
            Novo();
            // Assigned through the header's Titulo property, so the header raises its own
            // notification; Carregar later reads only this object's ID.
            myCabecalho.Titulo = objTitulo;
        }
        public Titulo_Pagar()
        {
            Novo();
        }
        #endregion

        public Exception Carregar()
        {
            try
            {
                clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(null);
                // Only the ID is carried to the new header; if anything fails, the exception is
                // returned and myCabecalho and Carregado keep their previous values.
                objTitulo.ID = myCabecalho.Titulo.ID;

                Titulo_Pagar_Cabecalho objCabecalho = new Titulo_Pagar_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                objCabecalho.Carregar(objTitulo);
                objCabecalho.Conexao.Fechar();
                // The field is written directly rather than through the private setter, which is
                // why the notification is raised by hand on the next line.
                myCabecalho = objCabecalho;

                NotifyPropertyChanged(nameof(Cabecalho));

                Carregado = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        public void Novo()
        {
            myCabecalho = new Titulo_Pagar_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();
            NotifyPropertyChanged(nameof(Cabecalho));
            Carregado = false;
        }
    }
}
