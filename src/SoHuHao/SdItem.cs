/*
 * Carries three strings that the constructor sets together and that properties can read or
 * replace. The class gives them no meaning and does nothing with them.
 */
namespace SoHuHao
{
    public class SdItem
    {
        private string param1;
        public string Param1
        {
            get { return this.param1; }
            set { this.param1 = value; }
        }

        private string param2;
        public string Param2
        {
            get { return this.param2; }
            set { this.param2 = value; }
        }

        private string param3;
        public string Param3
        {
            get { return this.param3; }
            set { this.param3 = value; }
        }

        public SdItem(string param1, string param2, string param3)
        {
            this.param1 = param1;
            this.param2 = param2;
            this.param3 = param3;
        }
    }
}
