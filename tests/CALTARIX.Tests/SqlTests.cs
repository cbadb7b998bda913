/*
 * Tests the SQL helpers. SQLEdit collects fields between AddNew or Edit and CreateSQL, then
 * renders them as INSERT or UPDATE text. Stored_Procedure, in two namespaces that must give the
 * same text, holds parameters and writes a DECLARE/EXEC script. The remaining tests cover
 * ConexaoSqlClient's failure paths against an unreachable address, plus the string, date, list and
 * metadata extensions. The culture-sensitive test switches to pt-BR and restores the previous
 * culture in finally.
 */
using System;
using System.Data;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;
using Xunit;

namespace CALTARIX.Tests
{
    public class SqlTests
    {
        [Fact]
        public void SQLEdit_builds_insert_and_update()
        {
            var sql = new SQLEdit();
            sql.AddNew("cliente");
            // The apostrophe comes out doubled ('O''Brien'), so the value stays inside its SQL
            // literal.
            sql.Fd("nome", "O'Brien", SQLEdit.eSQLEdit_DataType.sqlEdit_String);
            // The last argument is the number of decimals: 1.5m with 2 renders as 1.50.
            sql.Fd("limite", 1.5m, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 2);
            sql.Fd("ativo", "true", SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean);
            // The date is written as quoted yyyy-MM-dd HH:mm:ss text, and the boolean "true" on
            // the line above as 1.
            sql.Fd("cadastro", new DateTime(2024, 5, 6, 7, 8, 9), SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
            // A null value leaves the field out entirely: "ignorado" is absent from the INSERT.
            sql.Fd("ignorado", null, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
            // Callers also write Fd(campo, valor): the value decides the type.
            sql.Fd("qtd", 3);
            // The int 3 is taken as a number with eight decimals (3.00000000), and "x" as a quoted
            // string.
            sql.Fd("obs", "x");
            // A caller name for sqlEdit_NoChanges: the SQL text goes in as written.
            sql.Fd("criado", "GETDATE()", SQLEdit.eSQLEdit_DataType.Funcao);
            // CreateSQL writes the fields in the order Fd was called and leaves the text in the
            // SQL property.
            sql.CreateSQL();
            Assert.Equal("INSERT INTO cliente (nome, limite, ativo, cadastro, qtd, obs, criado) VALUES ('O''Brien', 1.50, 1, '2024-05-06 07:08:09', 3.00000000, 'x', GETDATE())", sql.SQL);

            // Edit starts a new statement: none of the INSERT's fields remain, and the where text
            // is appended as written after the SET list.
            sql.Edit("cliente", "WHERE id = 1");
            sql.Fd("nome", "Ana", SQLEdit.eSQLEdit_DataType.sqlEdit_String);
            sql.CreateSQL();
            Assert.Equal("UPDATE cliente SET nome='Ana' WHERE id = 1", sql.SQL);
            // Once CreateSQL has run, another Fd call throws a plain Exception.
            Assert.Throws<Exception>(() => sql.Fd("nome", "x", SQLEdit.eSQLEdit_DataType.sqlEdit_String));
        }

        [Fact]
        public void Stored_Procedure_parameters_and_exec_text()
        {
            var sp = new Stored_Procedure("sp_Cliente_Salvar");
            // With the last argument true, a blank string and DateTime.MinValue are stored as
            // DBNull, while 7 is kept as given.
            sp.Adicionar_Parametro("@nome", SqlDbType.VarChar, "  ", true);
            sp.Adicionar_Parametro("@id", SqlDbType.Int, 7, true);
            sp.Adicionar_Parametro("@data", SqlDbType.DateTime, DateTime.MinValue, true);
            // The return parameter is kept apart from Parametros and carries its size, 50.
            sp.Adicionar_Parametro_Retorno("@ret", SqlDbType.VarChar, 50);

            Assert.Equal(DBNull.Value, sp.Parametros[0].Valor);
            Assert.Equal(7, sp.Parametros[1].Valor);
            Assert.Equal(DBNull.Value, sp.Parametros[2].Valor);
            Assert.Equal(50, sp.Parametro_Retorno.Tamanho);

            var exec = new Stored_Procedure("sp_X");
            exec.Adicionar_Parametro("@a", SqlDbType.Int, 5);
            exec.Adicionar_Parametro("@b", SqlDbType.VarChar, "z");
            // Each parameter gets a local variable named with a trailing underscore. A VarChar
            // with no size is declared VarChar(MAX), strings are quoted, and EXEC passes each
            // variable to its parameter. Newlines are normalized so the check does not depend on
            // Environment.NewLine.
            Assert.Equal("DECLARE\r\n@a_ Int = 5,\r\n@b_ VarChar(MAX) = 'z'\r\n\r\nEXEC sp_X @a = @a_, @b = @b_", exec.Pegar_TSQL_EXEC().Replace(Environment.NewLine, "\r\n"));
        }

        [Fact]
        public void Exec_text_without_parameters_and_with_null_or_decimal_values()
        {
            var old = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under pt-BR the decimal separator is a comma, yet the expected "1.5" requires
                // the script to write decimals with a dot.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
                // As the purchase-order dashboard calls it: a procedure with no parameters.
                Assert.Equal("\r\nEXEC sp_X", new Stored_Procedure("sp_X").Pegar_TSQL_EXEC().Replace(Environment.NewLine, "\r\n"));
                // With no parameters there is no DECLARE block, only a line break before EXEC, in
                // both classes.
                Assert.Equal("\r\nEXEC sp_X", new CALTARIX.Std.Stored_Procedure("sp_X").Pegar_TSQL_EXEC().Replace(Environment.NewLine, "\r\n"));

                var exec = new Stored_Procedure("sp_Y");
                // A parameter added with no value is declared = NULL.
                exec.Adicionar_Parametro("@data", SqlDbType.DateTime);
                exec.Adicionar_Parametro("@valor", SqlDbType.Decimal, 1.5m);
                Assert.Equal("DECLARE\r\n@data_ DateTime = NULL,\r\n@valor_ Decimal = 1.5\r\n\r\nEXEC sp_Y @data = @data_, @valor = @valor_", exec.Pegar_TSQL_EXEC().Replace(Environment.NewLine, "\r\n"));

                var std = new CALTARIX.Std.Stored_Procedure("sp_Y");
                std.Adicionar_Parametro("@data", SqlDbType.DateTime);
                std.Adicionar_Parametro("@valor", SqlDbType.Decimal, 1.5m);
                Assert.Equal("DECLARE\r\n@data_ DateTime = NULL,\r\n@valor_ Decimal = 1.5\r\n\r\nEXEC sp_Y @data = @data_, @valor = @valor_", std.Pegar_TSQL_EXEC().Replace(Environment.NewLine, "\r\n"));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = old; }
        }

        [Fact]
        public void Failed_connection_reaches_the_caller_and_Pegar_Campo_answers_its_default()
        {
            // Nothing listens on port 1: opening throws and the constructor does not swallow it.
            Assert.ThrowsAny<Exception>(() => new ConexaoSqlClient("Data Source=127.0.0.1,1;Initial Catalog=x;User ID=sa;Password=x;Connect Timeout=2"));

            // A connection that never opened: the query fails and Pegar_Campo gives the caller's default,
            // or the error itself when no default is given.
            var conexao = new ConexaoSqlClient(new SqlConnection("Data Source=127.0.0.1,1;Initial Catalog=x"));
            // The SqlConnection is handed over unopened, and this constructor does not throw,
            // unlike the one taking a connection string.
            Assert.Equal("padrao", conexao.Pegar_Campo("SELECT 1", "padrao"));
            Assert.ThrowsAny<Exception>(() => conexao.Pegar_Campo("SELECT 1"));
        }

        [Fact]
        public void Caller_names_of_eTipo_Retorno_SP_mean_the_DataSet()
        {
            // COM_DATASET and Nenhum equal Retorno_DataSet and Retorno_Valor, so either name
            // selects the same return kind.
            Assert.Equal(ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet, ConexaoSqlClient.eTipo_Retorno_SP.COM_DATASET);
            Assert.Equal(ConexaoSqlClient.eTipo_Retorno_SP.Retorno_Valor, ConexaoSqlClient.eTipo_Retorno_SP.Nenhum);
        }
    }

    public class ExtensionsTests
    {
        [Fact]
        public void String_extensions()
        {
            Assert.Equal("123", "a1b2c3".CALTARIX_Pegar_Numeros());
            // Runs of spaces, tabs and line breaks collapse to one space, and both ends are
            // trimmed.
            Assert.Equal("a b", "  a \t\r\n b ".CALTARIX_Remover_Espacos_Excedentes());
            Assert.True("11.222.333/0001-81".CALTARIX_Eh_CNPJ_Valido());
            // 1.5m with 2 decimals and width 7 is scaled to 150 and left-padded with zeros to
            // 0000150, with no separator.
            Assert.Equal("0000150", 1.5m.CALTARIX_Pegar_Numero_Largura_Fixa(2, 7));
        }

        [Fact]
        public void Dias_uteis_skip_the_weekend()
        {
            var sexta = new DateTime(2024, 5, 3);
            // A Friday plus one working day skips Saturday and Sunday and lands on the next
            // Monday.
            Assert.Equal(new DateTime(2024, 5, 6), sexta.CALTARIX_Adicionar_Dias_Uteis(1));
            Assert.Equal(new DateTime(2024, 3, 31), ExtDateTime.CALTARIX_GetEasterSunday(2024));
        }

        [Fact]
        public void Pegar_Numeros_keeps_the_exceptions()
        {
            // The second argument is a character kept along with the digits: "12,5 kg" with ','
            // keeps "12,5".
            Assert.Equal("12,5", CALTARIX.Std.Extensions.ExtString.CALTARIX_Pegar_Numeros("12,5 kg", ','));
        }

        [Fact]
        public void Selecionados_SQL_IN_and_bool()
        {
            Assert.Equal("'a','b'", new System.Collections.Generic.List<string> { "a", "b" }.CALTARIX_Pegar_Selecionados_SQL_IN());
            // "Yes" reads as true, and a null object gives false rather than throwing.
            Assert.True("Yes".CALTARIX_ToBoolSafe());
            Assert.False(((object)null).CALTARIX_ToBoolSafe());
        }
    }

    public class MetaDadosTests
    {
        private class Cliente
        {
            [CALTARIX.ORM.MetaDados.MetaDados_Coluna("cli_nome", CALTARIX.ORM.MetaDados.eTipoColuna.Texto, 60)]
            public string Nome { get; set; }
        }

        [Fact]
        public void Pegar_Campo_reads_the_column_of_the_named_property()
        {
            // Pegar_Campo finds the attribute by property name and returns the column it names,
            // cli_nome.
            Assert.Equal("cli_nome", CALTARIX.ORM.LerMetaDados.Pegar_Campo(typeof(Cliente), "Nome").NomeColuna);
        }
    }
}
