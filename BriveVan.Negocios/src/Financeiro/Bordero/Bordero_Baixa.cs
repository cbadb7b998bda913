/*
 * Serves the settlement (baixa) of borderôs. Carregar_Borderos fills Borderos with one grid row
 * for each row returned by a stored procedure. Carregar_Itens reuses Bordero.Carregar with the
 * Aprovados filter and keeps only the titles whose released and net values are both above zero.
 * Bordero_ID stays 0 until an item load succeeds, and callers can read it to know which borderô
 * Itens belongs to. Both methods return an Exception, or null on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Negocios.Financeiro.Bordero;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public class Bordero_Baixa : ClasseBaseConexao
    {
        public List<Bordero_Baixa_GridCol> Borderos { get; private set; } = new List<Bordero_Baixa_GridCol>();
        public List<Bordero_Titulo> Itens { get; private set; } = new List<Bordero_Titulo>();
        /// <summary>
        /// 0 means no items are loaded, and it is set only after a successful load.
        /// </summary>
        public int Bordero_ID { get; private set; } = 0;
        public Bordero_Baixa(clsSessao objSessao) : base(objSessao)
        {
        }
        public Bordero_Baixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Bordero_Baixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        public Exception? Carregar_Borderos()
        {
            try
            {
                Borderos = new List<Bordero_Baixa_GridCol>();
                //
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Bordero_Baixa_Carregar_Borderos");
                myConexao.Carregar_Stored_Procedure(objSP);
                //
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Bordero_Baixa_GridCol objItem = new Bordero_Baixa_GridCol();
                    objItem.Carregar(dr);
                    Borderos.Add(objItem);
                }
                //
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        public Exception? Carregar_Itens(int iBordero_ID)
        {
            try
            {
                Itens = new List<Bordero_Titulo>();
                // Cleared first so a failed load leaves no earlier borderô's ID beside an empty
                // Itens.
                Bordero_ID = 0;
                // Reaproveita a carga do borderô com os títulos aprovados.
                Bordero objBordero = new Bordero(mySessao, myConexao);
                // Shares this object's connection, so no second connection is opened.
                Exception? Erro = objBordero.Carregar(iBordero_ID.ToString(), Bordero.eFiltro_Titulos.Aprovados);
                if (Erro != null)
                {
                    return Erro;
                }
                //
                Itens = objBordero.Itens.Where(x => x.GridCol_Valor_Liberado > 0 && x.GridCol_Valor_Liquido > 0).ToList();
                Bordero_ID = iBordero_ID;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
