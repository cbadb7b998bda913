/*
 * Holds one own-issued note header for binding. Novo creates a blank note, and Carregar reloads an
 * existing one by ID without its collections; both use this object's connection.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.ComponentModel;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Cabeçalho de uma nota fiscal própria: carrega a própria nota (clsNota_Fiscal_Propria) sem as coleções.
    /// </summary>
    public class Nota_Fiscal_Propria_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private clsNota_Fiscal_Propria myNota_Fiscal;
        public clsNota_Fiscal_Propria Nota_Fiscal { get { return myNota_Fiscal; } set { myNota_Fiscal = value; NotifyPropertyChanged("Nota_Fiscal"); } }

        public Nota_Fiscal_Propria_Cabecalho(clsSessao objSessao) : base(objSessao) { }
        public Nota_Fiscal_Propria_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Nota_Fiscal_Propria_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Assigns the field rather than the property, so no PropertyChanged is raised here or in
        /// Carregar.
        /// </summary>
        public void Novo()
        {
            myNota_Fiscal = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        /// <summary>
        /// Always replaces the held note with a fresh instance, so earlier state is dropped even
        /// when nothing is loaded.
        /// </summary>
        public bool Carregar(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            myNota_Fiscal = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // Int32.MinValue marks a note with no ID, and in that case Carregar returns true with
            // an empty note. Otherwise only ID and Pkey are copied from the argument, and
            // everything else comes from the load.
            if (objNota_Fiscal.ID != Int32.MinValue)
            {
                myNota_Fiscal.ID = objNota_Fiscal.ID;
                myNota_Fiscal.Pkey = objNota_Fiscal.Pkey;
                myNota_Fiscal.Carregar_Colecoes = false;
                return myNota_Fiscal.Carregar();
            }
            return true;
        }
    }
}
