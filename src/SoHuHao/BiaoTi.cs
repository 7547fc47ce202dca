/*
 * Holds one record's BiaoTiName, State, ChanPinId, Id, SendDate, Row and three Param values as
 * plain properties. SendComplate runs a database statement keyed by its numeric Id.
 */
using System;
using System.Data;

namespace SoHuHao
{
	public class BiaoTi
	{
		private string m_biaoTiName;
		private SendState m_state;
        private string m_chanPinId;
        private string m_id;
        private DateTime m_sendDate;
        private DataRow m_row;
		private string m_param1;
		private string m_param2;
		private string m_param3;
		
		public string BiaoTiName
		{
			get
			{
				return m_biaoTiName;
			}
			set
			{
				m_biaoTiName = value;
			}
		}

        public SendState State
        {
            get
            {
                return m_state;
            }
            set
            {
                m_state = value;
            }
            
        }
		
		public string ChanPinId
		{
			get
			{
				return m_chanPinId;
			}
			set
			{
				m_chanPinId = value;
			}

        }
        
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendDate
        {
            get
            {
                return m_sendDate;
            }
            set
            {
                m_sendDate = value;
            }
        }
		
		public string Id
		{
			get
			{
				return m_id;
			}
			set
			{
				m_id = value;
			}
		}
		
		
		
		public DataRow Row
		{
			get
			{
				return m_row;
			}
			set
			{
				m_row = value;
			}
		}

		public BiaoTi()
		{
		}
		
		public string Param1
		{
            get
            {
			    return m_param1;
			}
			set
			{
				m_param1=value;
			}
		}
		
		
		
		
		public string Param2
		{
            get
            {
				return m_param2;
			}
			set
			{
				m_param2=value;
			}
		}
		
		
		
		
		public string Param3
		{
            get
            {
				return m_param3;
			}
			set
			{
				m_param3=value;
			}
		}



        //设置标题为上传完成
        public void SendComplate()
        {
            long id;
            // Id is kept as a string and parsed first, so only a value that fits a long reaches
            // the SQL text: "42" appends 42, while "abc" or null returns without touching the
            // database.
            if (!long.TryParse(m_id, out id))
            {
                return;
            }
            DataAccess da = new DataAccess();
            da.RunSql(StringResources.Strings.A4I8VJMpTw(2022) + id);
        }
		
		/// <summary>
		/// Sets every field except SendDate and Row, which stay DateTime.MinValue and null; the
		/// parameterless constructor leaves all fields at their defaults.
		/// </summary>
		public BiaoTi(string id, string biaoTiName, string chanPinId,string param1,string param2,string param3, SendState state)
		{
		    m_state = state;
		    m_biaoTiName = biaoTiName;
			m_chanPinId=chanPinId;
		m_id = id;
		m_param1=param1;
		m_param2=param2;
		m_param3=param3;		
		}
    }
}
