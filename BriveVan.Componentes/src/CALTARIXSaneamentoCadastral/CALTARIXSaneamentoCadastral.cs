/*
 * An empty designer-style component whose constructors only create its internal container through
 * InitializeComponent; the container overload first registers the instance with the caller's
 * container, and Dispose releases the internal one.
 */
using System.ComponentModel;

namespace BriveVan.Componentes.CALTARIXSaneamentoCadastral
{
    public class CALTARIXSaneamentoCadastral : Component
    {
        private IContainer components;

        public CALTARIXSaneamentoCadastral()
        {
            InitializeComponent();
        }

        public CALTARIXSaneamentoCadastral(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
