/*
 * Runs inventory calculations and sets visibility flags for one inventory record, using the
 * session and connection handed to the ClasseBase constructor. Apurar_Terceiros chains several
 * stored procedures in a fixed order and passes the session ID as @ivmv_tag to each step that
 * takes it. Apurar_Proprio runs a single procedure, and only for the average-cost option. The two
 * Disponibilizar methods write a boolean column of the Inventory table for this record through a
 * generated UPDATE statement.
 */
using System;
using BriveVan.Objetos;
using System.Data;
using EVRANO;
using BriveVan.Objetos.Util;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Negocios.Estoque.Inventario
{
    public class Inventario : ClasseBase
    {
        #region Atributos

        /// <summary>
        /// The inventory being processed; its ID is the key used by every procedure call and every
        /// UPDATE in this class.
        /// </summary>
        private clsInventario myInventario;

        #endregion

        #region Propriedades



        #endregion

        #region Construtores

        public Inventario(clsSessao objSessao, ConexaoSqlClient objConexao, clsInventario inventario)
            : base(objSessao, objConexao)
        {
            myInventario = inventario;
        }

        #endregion

        #region Métodos

        public void Apurar_Terceiros(Inventario_Terceiros_Parametros objParametros)
        {
            Stored_Procedure SP;

            // The prior-balance step runs only when a starting inventory is given, and it runs
            // even when no movement types are selected.
            if (objParametros.Inventario_Saldo_Inicial != null)
            {
                SP = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Saldo_Anterior");

                SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, objParametros.Inventario_Saldo_Inicial.ID);
                SP.Adicionar_Parametro("@ivmv_tag", SqlDbType.Int, mySessao.ID);

                myConexao.Executar_Stored_Procedure(SP);
            }

            // When Tipos_Movimento is empty nothing else runs, so no data is generated or
            // calculated.
            if (objParametros.Tipos_Movimento.Count > 0)
            {
                // Each selected movement type is registered against this inventory with one
                // procedure call, before data generation starts.
                foreach (clsTipo_Movimento ObjTipo_Movimento in objParametros.Tipos_Movimento)
                {
                    SP = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Gerar_Registrar_Moty");

                    SP.Adicionar_Parametro("@ivmt_inve_fkey", SqlDbType.Char, myInventario.ID);
                    SP.Adicionar_Parametro("@ivmt_moty_fkey", SqlDbType.Char, ObjTipo_Movimento.Pkey);

                    myConexao.Executar_Stored_Procedure(SP);
                }

                //*ENTRETANTO, PROCESSA TODOS OS DADOS PORQUE PODE VIR UM CARA QUE EU AINDA NÃO CADASTREI, IGNORAR SE NO FIM DO PROCESSO FOR ELE @ivmv_not*
                SP = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Gerar_Dados");

                SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, myInventario.ID);
                SP.Adicionar_Parametro("@Tipo_Posse", SqlDbType.Int, Convert.ToInt16(myInventario.Indicador_Posse));

                SP.Adicionar_Parametro("@ivmv_tag", SqlDbType.Int, mySessao.ID);
                SP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objParametros.Data_Inicial);
                SP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objParametros.Data_Final);

                myConexao.Executar_Stored_Procedure(SP);

                //*PROCESSAMENTO COMUM EM SEPARADO DOS PROCESSAMENTOS ANTERIORES E POSTERIORES A ele*
                SP = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Apurar_Dados");

                SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, myInventario.ID);
                SP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);

                SP.Adicionar_Parametro("@ivmv_tag", SqlDbType.Int, mySessao.ID);

                myConexao.Executar_Stored_Procedure(SP);
            }
        }

        public void Apurar_Proprio(Inventario_Proprio_Parametros objParametros)
        {
            // Only the average-cost option does any work; with eCusto.Reposicao the method returns
            // without touching the database.
            if (objParametros.Custo_Utilizado == Inventario_Proprio_Parametros.eCusto.Medio)
            {
                var SP = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Proprio_Custo_Medio");

                SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, myInventario.ID);
                SP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);

                SP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, objParametros.Data_Referencia);

                // Almoxarifado defaults to null in the parameters, so callers must set it, and its
                // Pkey must be GUID text for Guid.Parse.
                SP.Adicionar_Parametro("@Almoxarifado", SqlDbType.UniqueIdentifier, Guid.Parse(objParametros.Almoxarifado.Pkey));
                SP.Adicionar_Parametro("@Apenas_Saldo_Positivo", SqlDbType.Bit, (objParametros.Posicao_Saldo == Inventario_Proprio_Parametros.ePosicao_Saldo.Saldo_Fisico_Positivo));

                myConexao.Executar_Stored_Procedure(SP);
            }
        }

        public void Disponibilizar_Para_Bloco_H(bool disponivel)
        {
            SQLEdit SE = new SQLEdit();

            // The key goes into the WHERE clause as a quoted literal, which is why it passes
            // through Escapar_Sql first.
            SE.Edit("Inventory", string.Format("WHERE inve_pkey = '{0}'", Escapar_Sql(myInventario.ID)), SQLEdit.eType.Update);
            SE.Fd("inve_visivel_sped", disponivel);
            SE.CreateSQL();
            myConexao.Executar_Sql(SE.SQL);
        }

        public void Disponibilizar_Para_Bloco_K(bool disponivel)
        {
            SQLEdit SE = new SQLEdit();

            SE.Edit("Inventory", string.Format("WHERE inve_pkey = '{0}'", Escapar_Sql(myInventario.ID)), SQLEdit.eType.Update);
            SE.Fd("inve_bloco_k", disponivel);
            SE.CreateSQL();
            myConexao.Executar_Sql(SE.SQL);
        }

        private static string Escapar_Sql(object valor)
        {
            // Doubles each single quote, so O'B becomes O''B inside the quoted literal;
            // Convert.ToString turns a null value into an empty string.
            return Convert.ToString(valor).Replace("'", "''");
        }

        #endregion
    }
}
