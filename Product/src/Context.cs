/*
 * Holds per-session context: a lazily created SiteInfo, the current component record and a
 * temporary service type. Clearing Site or Component to null first hands the old object to
 * Disposal.Scrub. ServiceType picks, in order, the site's own type, the temporary one, or one
 * loaded from the current program component's file, and otherwise returns null.
 */
using Utility;

namespace Product
{
    public sealed class Context
    {
        public ServiceType TemporaryServiceType;
        private SiteInfo m_siteInfo;
        public SiteInfo Site
        {
            get
            {
                if (m_siteInfo == null)
                {
                    m_siteInfo = new SiteInfo();
                }
                return m_siteInfo;
            }
            set
            {
                if (value == null)
                {
                    Disposal.Scrub(m_siteInfo);
                }
                m_siteInfo = value;
            }
        }

        private ComponentTestRecordInfo m_component;
        public ComponentTestRecordInfo Component
        {
            get { return m_component; }
            set
            {
                if (value == null)
                {
                    Disposal.Scrub(m_component);
                }

                m_component = value; 
            }
        }

        public ServiceType ServiceType
        {
            get
            {
                if (m_siteInfo != null && m_siteInfo.HasServiceType)
                {
                    return m_siteInfo.ServiceType;
                }
                else if (TemporaryServiceType != null)
                {
                    return TemporaryServiceType;
                }
                else if (Program.Current.Component != null)
                {
					// Loaded anew on each read, so callers get a fresh instance every time.
					ServiceType svcType = new ServiceType();
					svcType.Load(Program.Current.Component.ServiceTypeFileName);
					return svcType;
				}
                return null;
            }
        }
    }
}
