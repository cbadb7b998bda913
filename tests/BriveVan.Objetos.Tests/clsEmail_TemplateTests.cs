using System.Data;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// A formula named after a column whose name starts with another column's name (@ID and
    /// @ID_CLIENTE) takes the value of its own column, not the shorter one's.
    /// </summary>
    public class clsEmail_TemplateTests
    {
        [Fact]
        public void Formula_com_prefixo_comum_recebe_a_propria_coluna()
        {
            var dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("ID_CLIENTE");
            DataRow dr = dt.Rows.Add("7", "CLI-42");

            var template = new clsEmail_Template(null, ChaveAcessoTests.Conexao) { ID = "1", Corpo_HTML = "Cliente @ID_CLIENTE", Assunto = "Pedido @ID" };
            clsEmail email = template.Resolver_Template(dr);

            Assert.Equal("Cliente CLI-42", email.Corpo);
            Assert.Equal("Pedido 7", email.Assunto);
        }
    }
}
