/*
 * Maps one stored row (movement-type key, account ID, debit/credit side and value formula) onto an
 * object, and reads and writes it only through stored procedures on the connection kept by
 * ClasseBase. Carregar fetches the row by ID and _Carregar_Campos copies it into the fields, while
 * Inserir validates the fields, stores a new row and takes its ID from the procedure's return
 * value. The related movement type and account are held as string keys, and their objects are
 * built lazily on first read. The setters and the loader keep each key and its cached object in
 * step. Cost-centre splits are keyed by the saved ID, so Resetar_Centros_de_Custo,
 * Adicionar_Centro_de_Custo and Pegar_Centros_Custo all need ID set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsTipo_Movimento_Contabilizacao : ClasseBase
    {
        /// <summary>
        /// On first read, when only the key is known, this loads the movement type and caches it.
        /// The cache lasts until the setter or _Carregar_Campos replaces or clears it. A blank key
        /// returns null without querying.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !myMtylc_moty_fkey.IsNullOrWhiteSpace())
                {
                    // With an open connection, the related object reuses it instead of opening
                    // another. Otherwise it gets its own connection from the connection string and
                    // closes it right after loading, so no extra connection stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myMtylc_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myMtylc_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                // Copying Pkey into the key keeps Inserir and the delete procedure in line with
                // the object. Assigning null blanks the key, so Inserir will then reject the
                // record.
                if (value != null)
                    myMtylc_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myMtylc_moty_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Follows the same lazy-load pattern as Tipo_Movimento, keyed by myMtylc_plcta_id, which
        /// the procedures receive as an Int.
        /// </summary>
        public clsConta_Contabil Conta_Contabil
        {
            get
            {
                if (myConta_Contabil == null && !myMtylc_plcta_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao);
                        myConta_Contabil.ID = myMtylc_plcta_id;
                        myConta_Contabil.Carregar();
                    }
                    else
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao.String_Conexao);
                        myConta_Contabil.ID = myMtylc_plcta_id;
                        myConta_Contabil.Carregar();
                        myConta_Contabil.Conexao.Fechar();
                    }
                }
                return myConta_Contabil;
            }
            set
            {
                myConta_Contabil = value;
                if (value != null)
                    myMtylc_plcta_id = myConta_Contabil.ID;
                else
                    myMtylc_plcta_id = string.Empty;
            }
        }
        /// <summary>
        /// A blank ID is rejected by Carregar and the cost-centre methods. Inserir fills it with
        /// the new key.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Each key (77, 79) is what actually reaches the database. The object fields next to them
        /// are only caches, rebuilt from the key when they are null.
        /// </summary>
        private string myMtylc_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;
        private string myMtylc_plcta_id = string.Empty;
        private clsConta_Contabil myConta_Contabil = null;
        /// <summary>
        /// Inserir refuses the default Indefinido, so a side must be chosen before inserting.
        /// </summary>
        public clsLancamento_Contabil.eDebito_Credito Debito_Credito { get; set; } = clsLancamento_Contabil.eDebito_Credito.Indefinido;
        /// <summary>
        /// Kept and sent as plain text (VarChar). Nothing here evaluates it.
        /// </summary>
        public string Formula_Valor { get; set; } = string.Empty;

        public clsTipo_Movimento_Contabilizacao(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsTipo_Movimento_Contabilizacao(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsTipo_Movimento_Contabilizacao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns true when a row exists for ID. With no row, every field keeps its current value
        /// and the method returns false. Database errors are rethrown after Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw new CampoNaoPreenchido_Exception("ID").Traduzir_Erro();

            var objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Carregar_ID");
            objStored.Adicionar_Parametro("@mtylc_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Erro)
            {
                throw Erro.Traduzir_Erro();
            }

            // Only the first row is read, so any extra rows for the same ID are ignored.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bExisteRegistro = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bExisteRegistro;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["mtylc_id"].ToString();
            myMtylc_moty_fkey = dsQry.Tables[0].Rows[0]["mtylc_moty_fkey"].ToString();
            // The cached objects are cleared because the keys may have changed. The next read of
            // Tipo_Movimento or Conta_Contabil then reloads from the new key.
            myTipo_Movimento = null;
            myMtylc_plcta_id = dsQry.Tables[0].Rows[0]["mtylc_plcta_id"].ToString();
            myConta_Contabil = null;
            // The integer column is cast straight to the enum, so any number is accepted even if
            // no named member matches it.
            Debito_Credito = (clsLancamento_Contabil.eDebito_Credito)Convert.ToInt32(dsQry.Tables[0].Rows[0]["mtylc_deb_cred"]);
            Formula_Valor = dsQry.Tables[0].Rows[0]["mtylc_valor"].ToString();
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Checks run in the order formula, account, movement type, side, and the first one missing
        /// throws. For example, a record with an account but no formula fails on Formula_Valor
        /// before anything else is checked.
        /// </summary>
        public void Inserir()
        {
            if (Formula_Valor.IsNullOrWhiteSpace())
                throw new CampoNaoPreenchido_Exception("Formula_Valor").Traduzir_Erro();

            if (myMtylc_plcta_id.IsNullOrWhiteSpace())
                throw new CampoNaoPreenchido_Exception("Conta Contabil").Traduzir_Erro();

            if (myMtylc_moty_fkey.IsNullOrWhiteSpace())
                throw new CampoNaoPreenchido_Exception("Tipo de Movimento").Traduzir_Erro();

            if (Debito_Credito == clsLancamento_Contabil.eDebito_Credito.Indefinido)
                throw new CampoNaoPreenchido_Exception("Debito_Credito").Traduzir_Erro();

            var objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Inserir");
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objStored.Adicionar_Parametro("@mtylc_moty_fkey", SqlDbType.Char, myMtylc_moty_fkey, false);
            objStored.Adicionar_Parametro("@mtylc_plcta_id", SqlDbType.Int, myMtylc_plcta_id, false);
            objStored.Adicionar_Parametro("@mtylc_deb_cred", SqlDbType.Int, Convert.ToInt32(Debito_Credito), false);
            objStored.Adicionar_Parametro("@mtylc_valor", SqlDbType.VarChar, Formula_Valor, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                // The @chave return value becomes ID as text, so after a successful insert the
                // cost-centre methods can be called at once.
                ID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception Erro)
            {
                throw Erro.Traduzir_Erro();
            }
        }

        /// <summary>
        /// Validates the account, movement type and formula, and passes them with the side to the
        /// delete procedure. Debito_Credito is sent as it is, without the Indefinido check that
        /// Inserir makes.
        /// </summary>
        public void Excluir_Por_Conta_Valor()
        {
            if (myMtylc_plcta_id.IsNullOrWhiteSpace())
                throw new CampoNaoPreenchido_Exception("Conta Contabil").Traduzir_Erro();

            if (myMtylc_moty_fkey.IsNullOrWhiteSpace())
                throw new CampoNaoPreenchido_Exception("Tipo de Movimento").Traduzir_Erro();

            if (Formula_Valor.IsNullOrWhiteSpace())
                throw new CampoNaoPreenchido_Exception("Formula").Traduzir_Erro();

            var objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Excluir_Por_Conta_Valor");
            objStored.Adicionar_Parametro("@mtylc_moty_fkey", SqlDbType.Char, myMtylc_moty_fkey, false);
            objStored.Adicionar_Parametro("@mtylc_plcta_id", SqlDbType.Int, myMtylc_plcta_id, false);
            objStored.Adicionar_Parametro("@mtylc_deb_cred", SqlDbType.TinyInt, Convert.ToInt32(Debito_Credito), false);
            objStored.Adicionar_Parametro("@mtylc_valor", SqlDbType.VarChar, Formula_Valor, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception Erro)
            {
                throw Erro.Traduzir_Erro();
            }
        }

        /// <summary>
        /// The procedure runs outside a try block, so its errors reach the caller without
        /// Traduzir_Erro.
        /// </summary>
        public void Resetar_Centros_de_Custo()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw new CampoNaoPreenchido_Exception("ID").Traduzir_Erro();

            var objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Resetar_Centros_de_Custo");
            objStored.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, ID, false);
            myConexao.Executar_Stored_Procedure(objStored);
        }

        public void Adicionar_Centro_de_Custo(List<clsCentro_Custo_Receita_Rateio> objCentros)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw new CampoNaoPreenchido_Exception("ID").Traduzir_Erro();

            // The children reuse this connection, so every insert runs inside the transaction
            // opened here. An empty list begins and commits without inserting anything.
            myConexao.Transacao_Begin();
            foreach (var objCentro in objCentros)
            {
                clsTipo_Movimento_Contabilizacao_CC objContab = new clsTipo_Movimento_Contabilizacao_CC(mySessao, myConexao);
                objContab.Centro_Custo_Receita = objCentro.Centro_Custo_Receita;
                objContab.Percentual = objCentro.Percentual_Rateio;
                // Assigning this copies ID into the child's key, which is why ID must be non-blank
                // before the loop.
                objContab.Tipo_Movimento_Contabilizacao = this;
                objContab.Inserir();
            }
            myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Builds one rateio per stored row and returns an empty list when there are none. Each row
        /// triggers a separate Carregar query for its cost centre on the same connection.
        /// </summary>
        public List<clsCentro_Custo_Receita_Rateio> Pegar_Centros_Custo()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw new CampoNaoPreenchido_Exception("ID").Traduzir_Erro();

            List<clsCentro_Custo_Receita_Rateio> objCentros = new List<clsCentro_Custo_Receita_Rateio>();
            var objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Pegar_Centros_Custo");
            objStored.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(objStored);
            foreach (DataRow objRow in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita cc = new clsCentro_Custo_Receita(mySessao, myConexao);
                cc.ID = objRow["mtacc_acco_fkey"].ToString();
                cc.Carregar();
                clsCentro_Custo_Receita_Rateio rateio = new clsCentro_Custo_Receita_Rateio();
                rateio.Centro_Custo_Receita = cc;
                // Convert.ToDecimal throws on a DBNull percentage, so a row without one stops the
                // whole read.
                rateio.Percentual_Rateio = System.Convert.ToDecimal(objRow["mtacc_percent"]);
                objCentros.Add(rateio);
            }
            return objCentros;
        }
    }
}
