using System.ComponentModel.Design;
using System.Xml.Serialization;

namespace EllaNor.Objects
{
    // Objeto que armazena as configurações da aplicação
    public class ApplicationSettings
    {
        // Importar automaticamente no abrir do projeto, sem confirmação
        public bool AutoImportConfig { get; set; }

        // Ação on startup: nada, abrir ultimo arquivo ou ultimo projeto
        public OnStartup OnStartup { get; set; }

        // Manter projeto sempre aberto
        public bool ProjectPinned { get; set; } = true;

        // Largura da janela projeto quando aberta
        public int ProjectWindowWidth { get; set; } = 250;

        // Ultimo endereco IP do rexgen encontrado na busca
        public string ReXgenIp { get; set; } = "";
    }
}
