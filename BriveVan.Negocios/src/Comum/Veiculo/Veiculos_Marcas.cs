/*
 * Maintains vehicle brands through stored procedures, with independent car, truck and motorcycle
 * flags on each brand. Salvar and Excluir first list all brands, inactive ones included, on the
 * same connection. Salvar then validates against that list before saving. Excluir refuses a brand
 * still used by fleet or customer vehicles, citing both counts in one message. A caller's
 * connection is reused and left open, while a connection opened here is closed in finally. Rule
 * failures are returned as MensagemInformativa_Exception, success as null, and database errors are
 * rethrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Comum.Veiculo
{
    public static class Veiculos_Marcas
    {
        /// <summary>
        /// Applied to the trimmed name in Validar.
        /// </summary>
        public const int cntTamanho_Nome = 60;

        /// <summary>
        /// Carro, Caminhao and Moto are separate flags, so one brand can cover several categories.
        /// Veiculos and Veiculos_Terceiros are usage counts from the list procedure, and they block
        /// deletion.
        /// </summary>
        public class Marca
        {
            #region Propriedades

            public int ID { get; set; }

            public string Nome { get; set; } = string.Empty;

            public bool Carro { get; set; }

            public bool Caminhao { get; set; }

            public bool Moto { get; set; }

            public bool Inativo { get; set; }

            public int Veiculos { get; set; }

            public int Veiculos_Terceiros { get; set; }

            #endregion

            public Marca() { }
        }

        /// <summary>
        /// Returns null on success and rethrows database errors. Passing false includes inactive
        /// brands, which Salvar and Excluir need for their checks.
        /// </summary>
        public static Exception Listar(bool bSomente_Ativos, out List<Marca> listMarcas, ConexaoSqlClient? objConexao = null)
        {
            listMarcas = new List<Marca>();

            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Veiculos_Marca_Listar");
                procComando.Adicionar_Parametro("@somente_ativos", SqlDbType.Bit, bSomente_Ativos, false);
                objConexao.Carregar_Stored_Procedure(procComando);

                // Names are trimmed on read so they compare equally with the trimmed names Salvar
                // writes.
                foreach (DataRow dtRow in procComando.Retorno_DataSet.Tables[0].Rows)
                    listMarcas.Add(new Marca
                    {
                        ID = Convert.ToInt32(dtRow["vemrc_id"]),
                        Nome = dtRow["vemrc_nome"].ToString().Trim(),
                        Carro = Convert.ToBoolean(dtRow["vemrc_carro"]),
                        Caminhao = Convert.ToBoolean(dtRow["vemrc_caminhao"]),
                        Moto = Convert.ToBoolean(dtRow["vemrc_moto"]),
                        Inativo = Convert.ToBoolean(dtRow["vemrc_inativo"]),
                        Veiculos = Convert.ToInt32(dtRow["Veiculos"]),
                        Veiculos_Terceiros = Convert.ToInt32(dtRow["Veiculos_Terceiros"])
                    });

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Only a connection opened by this call is closed, and only while it is open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bFechar_Conexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns the first failing rule as a MensagemInformativa_Exception, or null when the
        /// brand may be saved.
        /// </summary>
        public static Exception Validar(Marca marca, IEnumerable<Marca>? listMarcas_Existentes)
        {
            if (marca.Nome.IsNullOrWhiteSpace())
                return new MensagemInformativa_Exception("Informe o nome da marca.");

            if (marca.Nome.Trim().Length > cntTamanho_Nome)
                return new MensagemInformativa_Exception($"O nome tem {marca.Nome.Trim().Length} caracteres. Reduza para até {cntTamanho_Nome}.");

            // Without a list of existing brands, only the name checks apply.
            if (listMarcas_Existentes == null) return null;

            // Finds the stored record for this brand only when its ID is positive, so a new brand
            // never matches here.
            Marca marcaExistente = listMarcas_Existentes.FirstOrDefault(m => m.ID == marca.ID && marca.ID > 0);
            // The duplicate check runs only for a new brand or a changed name. Example: brand 5,
            // stored as Ford and saved as FORD, matches its own record and skips the check, so an
            // unchanged name passes even if another record shares it.
            if (marcaExistente == null || !string.Equals(marcaExistente.Nome.Trim(), marca.Nome.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                // Any other brand with the same trimmed name, ignoring case, blocks the save. The
                // message suggests ticking the category on the existing brand instead.
                if (listMarcas_Existentes.Any(m => m.ID != marca.ID && string.Equals(m.Nome.Trim(), marca.Nome.Trim(), StringComparison.OrdinalIgnoreCase)))
                    return new MensagemInformativa_Exception($"Já existe a marca {marca.Nome.Trim()}. Se ela também vale para outra categoria, marque a categoria na marca que já existe.");
            }

            return null;
        }

        public static Exception Salvar(Marca marca, ConexaoSqlClient? objConexao = null)
        {
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // Lists all brands, inactive ones too, so a name cannot repeat the name of an
                // inactive brand.
                Exception? ex = Listar(false, out List<Marca> listMarcas, objConexao);
                if (ex != null) return ex;

                ex = Validar(marca, listMarcas);
                if (ex != null) return ex;

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Veiculos_Marca_Salvar");
                // An ID of zero or less is sent as DBNull, so the procedure receives no ID for a
                // new brand.
                procComando.Adicionar_Parametro("@vemrc_id", SqlDbType.Int, marca.ID <= 0 ? DBNull.Value : marca.ID, false);
                procComando.Adicionar_Parametro("@vemrc_nome", SqlDbType.VarChar, marca.Nome.Trim(), false);
                procComando.Adicionar_Parametro("@vemrc_carro", SqlDbType.Bit, marca.Carro, false);
                procComando.Adicionar_Parametro("@vemrc_caminhao", SqlDbType.Bit, marca.Caminhao, false);
                procComando.Adicionar_Parametro("@vemrc_moto", SqlDbType.Bit, marca.Moto, false);
                procComando.Adicionar_Parametro("@vemrc_inativo", SqlDbType.Bit, marca.Inativo, false);
                objConexao.Carregar_Stored_Procedure(procComando);

                // The returned ID replaces the object's ID, giving a new brand its generated key,
                // and the name is trimmed to match what was stored.
                marca.ID = Convert.ToInt32(procComando.Retorno_DataSet.Tables[0].Rows[0]["vemrc_id"]);
                marca.Nome = marca.Nome.Trim();

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bFechar_Conexao)
                        objConexao.Fechar();
            }
        }

        public static Exception Excluir(int iID, ConexaoSqlClient? objConexao = null)
        {
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                Exception? ex = Listar(false, out List<Marca> listMarcas, objConexao);
                if (ex != null) return ex;

                // The brand is looked up in the list just loaded, so a brand already removed gives
                // a message rather than an error.
                Marca marca = listMarcas.FirstOrDefault(m => m.ID == iID);
                if (marca == null)
                    return new MensagemInformativa_Exception("A marca não foi encontrada. Ela pode ter sido excluída por outro usuário.");

                // Collects each kind of use so one message can cite both. Example: 3 fleet
                // vehicles and 2 customer vehicles give "3 veículo(s) da frota e 2 veículo(s) de
                // clientes".
                List<string> listUsos = new List<string>();
                if (marca.Veiculos > 0) listUsos.Add($"{marca.Veiculos:N0} veículo(s) da frota");
                if (marca.Veiculos_Terceiros > 0) listUsos.Add($"{marca.Veiculos_Terceiros:N0} veículo(s) de clientes");
                if (listUsos.Count > 0)
                    return new MensagemInformativa_Exception($"A marca {marca.Nome} está em {string.Join(" e ", listUsos)} e não pode ser excluída. Se ela não deve mais ser usada, marque como inativa.");

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Veiculos_Marca_Excluir");
                procComando.Adicionar_Parametro("@vemrc_id", SqlDbType.Int, iID, false);
                // Runs the delete without reading a result set.
                objConexao.Executar_Stored_Procedure(procComando);

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bFechar_Conexao)
                        objConexao.Fechar();
            }
        }
    }
}
