/*
 * Tests the map coordinate helpers, distance formatting, base-path detection and e-mail sending.
 * The base-path web test and the disabled e-mail test run code in separate application domains,
 * because the values they check are fixed per domain. One is hosted by ASP.NET from a temporary
 * site folder, and the other reads a .config file written for it. The SMTP test reads each
 * received mail as one JSON line from a local test server.
 */
using EVVIVO.Core.Helper;
using EVVIVO.Core.MapCoordinates;
using EVVIVO.Core.Net.Email;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Web.Hosting;
using Xunit;

namespace EVVIVO.Tests
{
    public class MapCoordinateTests
    {
        private static readonly MapCoordinate Chengdu = new MapCoordinate(104.06, 30.67);
        private static readonly MapCoordinate Beijing = new MapCoordinate(116.40, 39.90);

        [Fact]
        public void DistanceAndDirectionBetweenTwoPlaces()
        {
            // Chengdu to Beijing is about 1,520 km at an azimuth near 47.5°, which is NorthEast;
            // the static method, instance method and minus operator must agree exactly.
            DistanceAzimuth d = MapCoordinate.GetDistance(Chengdu, Beijing);
            Assert.InRange(d.Distance, 1515000, 1525000);
            Assert.Equal(d.Distance, Chengdu.GetDistance(Beijing).Distance);
            Assert.Equal(d.Distance, Chengdu - Beijing);
            Assert.InRange(d.Azimuth, 47, 48);
            Assert.Equal(AzimuthType.NorthEast, d.AzimuthType);
            Assert.Equal("东北", d.AzimuthTypeString);
        }

        [Theory]
        [InlineData(0, 1, 0, AzimuthType.North)]
        [InlineData(1, 0, 90, AzimuthType.East)]
        [InlineData(1, -1, 135, AzimuthType.SouthEast)]
        [InlineData(0, -1, 180, AzimuthType.South)]
        [InlineData(-1, -1, 225, AzimuthType.SouthWest)]
        [InlineData(-1, 0, 270, AzimuthType.West)]
        [InlineData(-1, 1, 315, AzimuthType.NorthWest)]
        public void AzimuthFollowsTheQuadrant(double dLng, double dLat, double azimuth, AzimuthType type)
        {
            // Points lie mirrored about the equator: dLng 1, dLat -1 puts the start at (10, 0.5)
            // and the end at (11, -0.5), heading 135°.
            DistanceAzimuth d = new MapCoordinate(10, -dLat / 2).GetDistance(new MapCoordinate(10 + dLng, dLat / 2));
            Assert.Equal(azimuth, d.Azimuth, 6);
            Assert.Equal(type, d.AzimuthType);
        }

        [Fact]
        public void SamePointIsTheCentre()
        {
            DistanceAzimuth d = Beijing.GetDistance(new MapCoordinate(116.40, 39.90));
            Assert.Equal(0, d.Distance);
            // Equal points give azimuth -1, outside 0 to 360, which marks Center.
            Assert.Equal(-1, d.Azimuth);
            Assert.Equal(AzimuthType.Center, d.AzimuthType);
            Assert.Equal("正中", d.AzimuthTypeString);
        }

        [Fact]
        public void OutOfRangeCoordinatesThrow()
        {
            // Latitude is limited to ±90 and longitude to ±180.
            Assert.Throws<ArgumentException>(() => new MapCoordinate(0, 90.5));
            Assert.Throws<ArgumentException>(() => new MapCoordinate(-180.5, 0));
        }

        [Fact]
        public void ConvertsAndComparesCoordinates()
        {
            // An array converts as [longitude, latitude], and the implicit conversion back gives
            // the same two numbers.
            MapCoordinate c = (MapCoordinate)new double[] { 116.40, 39.90 };
            double[] back = c;
            Assert.Equal(new[] { 116.40, 39.90 }, back);
            Assert.True(c == Beijing);
            Assert.False(c != Beijing);
            Assert.True(c.Equals(Beijing));
            Assert.Equal(Beijing.GetHashCode(), c.GetHashCode());
            Assert.True(c != Chengdu);
            Assert.False(c.Equals("116.4,39.9"));
            // The operators accept null on either side without throwing; a one-element array fails
            // to convert.
            Assert.True((MapCoordinate)null == null);
            Assert.True(c != null && null != c);
            Assert.ThrowsAny<Exception>(() => (MapCoordinate)new double[] { 1 });
        }

        [Fact]
        public void ArcLengthAndAngle()
        {
            // ToRadian divides an arc length by a radius that defaults to 6,378,137 m, and
            // ToDistance multiplies by it. So π gives 20,037,508.34 m, and with radius 6, 3 gives
            // 0.5 and 2 gives 12.
            Assert.Equal(1, 6378137d.ToRadian());
            Assert.Equal(20037508.34, Math.PI.ToDistance(), 2);
            Assert.Equal(0.5, 3d.ToRadian(6));
            Assert.Equal(12, 2d.ToDistance(6));
        }
    }

    public class DistanceAzimuthFormatTests
    {
        private static readonly DistanceAzimuth Sample = new DistanceAzimuth() { Distance = 1234.56789, Azimuth = 45 };

        [Fact]
        public void WritesDistanceAndDirection()
        {
            // The default form names the direction and rounds the distance to four decimals:
            // 1234.56789 m becomes 1234.5679m.
            Assert.Equal("东北方向1234.5679m(方位角:45°)", Sample.ToString());
            Assert.Equal(Sample.ToString(), $"{Sample}");
            // {D} and {d} give the direction in two forms, and {L:unit} writes Chinese unit names
            // while {l} writes Latin ones (km divides by 1000, giving 1.2346). {a} and {A} give
            // the azimuth with two unit marks, and doubled braces give a literal brace.
            Assert.Equal("东北|NorthEast|1234.5679米|1.2346km|1.2346千米|45°|45度|{x}",
                Sample.ToString("{D}|{d}|{L:m}|{l}|{L:km}|{a}|{A}|{{x}}"));
        }

        [Theory]
        [InlineData("{x}")]
        [InlineData("{l:mile}")]
        [InlineData("{}")]
        [InlineData("{:m}")]
        [InlineData("a}b")]
        [InlineData("{D")]
        public void BadFormatThrows(string format)
        {
            // Unknown keys or units, empty keys and unmatched braces all throw.
            Assert.Throws<ArgumentException>(() => Sample.ToString(format));
        }

        [Fact]
        public void RefusesNegativeDistanceAndAzimuthOutOfRange()
        {
            var d = new DistanceAzimuth();
            Assert.Throws<ArgumentException>(() => d.Distance = -1);
            Assert.Throws<ArgumentException>(() => d.Azimuth = 361);
        }
    }

    public class BasePathTests
    {
        /// <summary>
        /// Runs inside an ASP.NET application domain, during a request of its own.
        /// </summary>
        public class WebHost : MarshalByRefObject
        {
            public string BasePathInRequest()
            {
                // A request context is built by hand so SystemHelper finds a current HttpContext,
                // as in a page request.
                System.Web.HttpContext.Current = new System.Web.HttpContext(new SimpleWorkerRequest("default.aspx", "", new StringWriter()));
                return SystemHelper.IsWebForm + " " + SystemHelper.BasePath;
            }
        }

        [Fact]
        public void DesktopProgramUsesItsBaseDirectory()
        {
            Assert.False(SystemHelper.IsWebForm);
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, SystemHelper.BasePath);
        }

        [Fact]
        public void WebRequestMapsTheSiteRoot()
        {
            string site = Path.Combine(Path.GetTempPath(), "evvivo-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            // Both assemblies go into the site's bin so the ASP.NET domain can load WebHost and
            // SystemHelper.
            foreach (Type type in new[] { typeof(WebHost), typeof(SystemHelper) })
                File.Copy(type.Assembly.Location, Path.Combine(site, "bin", Path.GetFileName(type.Assembly.Location)));
            var host = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", site);
            // Inside a request the base path is the site folder with a trailing separator.
            Assert.Equal("True " + site + Path.DirectorySeparatorChar, host.BasePathInRequest());
        }
    }

    public class EmailTests
    {
        [Fact]
        public void SendsHtmlMailThroughTheSmtpServer()
        {
            // The test server listens on port 2525 and queues one JSON line per received mail.
            using (var smtp = new StubServer("smtp-server.js", 2525))
            {
                Assert.Equal(EmailStatus.Success, EmailSender.SendEmail("guest@example.com", "订单确认", "<p>您的订单<b>已确认</b></p>"));
                Assert.Equal(EmailStatus.Success, EmailSender.SendEmail(new EmailInfo() { Target = "boss@example.com", Title = "t", Body = "b" }));

                // Each mail is taken with a wait of up to ten seconds.
                Assert.True(smtp.Lines.TryTake(out string line, 10000));
                JObject mail = JObject.Parse(line);
                Assert.Equal("shop@example.com", (string)mail["user"]);
                Assert.Equal("secret", (string)mail["password"]);
                Assert.Equal("shop@example.com", (string)mail["from"]);
                Assert.Equal("guest@example.com", (string)mail["to"][0]);
                Assert.Equal("订单确认", (string)mail["subject"]);
                Assert.Equal("<p>您的订单<b>已确认</b></p>", (string)mail["html"]);
                Assert.True(smtp.Lines.TryTake(out line, 10000));
                Assert.Equal("boss@example.com", (string)JObject.Parse(line)["to"][0]);
            }
        }

        [Fact]
        public void DisabledSendingSendsNothing()
        {
            // The settings are read once a program, so this runs in a domain of its own whose .config switches sending off.
            string config = Path.Combine(Path.GetTempPath(), "evvivo-email-disabled.config");
            File.WriteAllText(config, "<configuration><configSections><section name=\"Email\" type=\"EVVIVO.Core.Net.Email.EmailSection, EVVIVO.Core\" /></configSections><Email Enabled=\"false\" /></configuration>");
            // The new domain loads assemblies from the test's base directory but reads its
            // settings from the written file.
            AppDomain domain = AppDomain.CreateDomain("EmailDisabled", null, new AppDomainSetup() { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // DoCallBack takes a void delegate, so SendInDomain hands its result back through
                // SetData.
                domain.DoCallBack(SendInDomain);
                Assert.Equal(EmailStatus.Disabled, domain.GetData("status"));
            }
            finally
            {
                // Unloading drops the domain's settings and everything it loaded.
                AppDomain.Unload(domain);
            }
        }

        private static void SendInDomain()
        {
            AppDomain.CurrentDomain.SetData("status", EmailSender.SendEmail("guest@example.com", "t", "b"));
        }
    }
}
