/*
 * Covers a SQL statement builder, a column metadata reader, a cipher, a stored procedure parameter
 * list and a SQL Server connection class. SQLEdit takes a table through AddNew and fields through
 * Fd. CreateSQL then builds the INSERT text, which the tests read from SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace EVRANO.Tests
{
    public class EvranoTests
    {
        [Fact]
        public void SQLEdit_builds_insert_with_numbers_and_quotes()
        {
            var sql = new SQLEdit();
            sql.AddNew("produto");
            // With size 0 the string is kept whole; its double quote stays as it is, while the
            // single quote in the next value is doubled.
            sql.Fd("descricao", "Caixa 10\"", SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0);
            sql.Fd("nome", "D'Ávila", SQLEdit.eSQLEdit_DataType.sqlEdit_String);
            // A number with 2 gets two decimals and '.' as the separator: 2.5 becomes 2.50.
            sql.Fd("preco", 2.5, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 2);
            sql.CreateSQL();
            Assert.Equal("INSERT INTO produto (descricao, nome, preco) VALUES ('Caixa 10\"', 'D''Ávila', 2.50)", sql.SQL);
        }

        [Fact]
        public void SQLEdit_cuts_a_string_to_its_size_before_doubling_quotes()
        {
            var sql = new SQLEdit();
            sql.AddNew("cliente");
            // Size 3 cuts "O'Brien" to "O'B" before the quote is doubled, so the SQL holds four
            // characters for a three-character value.
            sql.Fd("nome", "O'Brien", SQLEdit.eSQLEdit_DataType.sqlEdit_String, 3);
            sql.CreateSQL();
            Assert.Equal("INSERT INTO cliente (nome) VALUES ('O''B')", sql.SQL);
        }

        private class Cliente_MetaDados
        {
            /// <summary>
            /// Maps property Nome to column cli_nome; Pegar_Campo finds the attribute by the
            /// property's name.
            /// </summary>
            [EVRANO.ORM.MetaDados.MetaDados_Coluna("cli_nome", EVRANO.ORM.MetaDados.eTipoColuna.Texto, 60)]
            public string Nome { get; set; }
        }

        [Fact]
        public void LerMetaDados_Pegar_Campo_reads_the_column_of_the_named_property()
        {
            Assert.Equal("cli_nome", EVRANO.ORM.LerMetaDados.Pegar_Campo(typeof(Cliente_MetaDados), "Nome").NomeColuna);
        }

        [Fact]
        public void Criptografia_round_trip_needs_the_same_key()
        {
            var cifra = new Criptografia("chave");
            string c = cifra.Criptografar("senha123");
            Assert.NotEqual("senha123", c);
            Assert.Equal("senha123", cifra.Descriptografar(c));
            // Deciphering with another key must return a value rather than throw, and that value
            // must not be the original text.
            Assert.NotEqual("senha123", new Criptografia("outra").Descriptografar(c));
        }

        [Fact]
        public void Stored_Procedure_forces_DBNull_on_empty()
        {
            var sp = new Stored_Procedure("sp_X");
            // With the last argument true, an empty string is stored as DBNull.Value, while a
            // non-empty value such as 3 is kept.
            sp.Adicionar_Parametro("@nome", SqlDbType.VarChar, "", true);
            sp.Adicionar_Parametro("@qtd", SqlDbType.Int, 3, true);
            Assert.Equal(DBNull.Value, sp.Parametros[0].Valor);
            Assert.Equal(3, sp.Parametros[1].Valor);
        }

        [Fact]
        public void Failed_connection_reaches_the_caller()
        {
            // The constructor opens the connection itself, so a server that cannot be reached on
            // port 1 makes construction throw once the two-second timeout runs out.
            Assert.ThrowsAny<Exception>(() => new ConexaoSqlClient("Data Source=127.0.0.1,1;Initial Catalog=x;User ID=sa;Password=x;Connect Timeout=2"));
        }
    }
}
