/*
 * Exercises the cloud sign-in configuration, the Graph admin check, the Exchange path helpers and
 * the map control through their public calls. Each test builds its own objects, so they share no
 * state. The Exchange test passes the dictionaries filled by the shortening call into the two
 * lookups, so that call must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GMap.NET.WindowsForms.Markers;
using MapControl.Classes;
using PrinoVex.Cloud.Authenticator;
using TORTEZA.ADExchangeManager;
using Xunit;

namespace Tests
{
    public class CloudAndMapTests
    {
        [Fact]
        public void AuthConfig_TakesDomainFromAddress_AndKeepsOldAddressWhenDomainIsEmpty()
        {
            // The domain is the text after the at sign of the address just set.
            AuthConfig config = new AuthConfig().SetUserEmailAddress("ann@contoso.com").Build();
            Assert.Equal("contoso.com", config.DomainName);
            // An address with nothing after the at sign throws ArgumentNullException, and the next
            // line checks that the earlier address is still kept.
            Assert.Throws<ArgumentNullException>(() => config.SetUserEmailAddress("bob@"));
            Assert.Equal("ann@contoso.com", config.UserEmailAddress);
            Assert.Throws<ArgumentNullException>(() => config.SetScopes(null));
        }

        [Fact]
        public void IsAdminUser_FailsLikeANetworkFailureWithoutTheService()
        {
            IAuthenticator auth = new O365Authenticator(new AuthConfig().SetClientID("client").SetUserEmailAddress("ann@contoso.com"));
            // With no reachable Graph service, the failure reaches the caller as an
            // AggregateException whose inner exception is a Graph ServiceException.
            AggregateException ex = Assert.Throws<AggregateException>(() => auth.IsAdminUser());
            Assert.IsType<Microsoft.Graph.ServiceException>(ex.InnerException);
        }

        [Fact]
        public void ExchangePaths_ShortenAndMapBack()
        {
            const string server = "/o=Org/ou=AG/cn=Configuration/cn=Servers/cn=EX1";
            const string store = "LDAP://corp.local/CN=Store1,CN=SG1,CN=InformationStore,CN=EX1";
            CreateExchangeMailBox box = new CreateExchangeMailBox();
            box.GetShortAndFullExchServPathAndMailStorePath(new Dictionary<string, ArrayList> { { server, new ArrayList { store } } }, "corp.local",
                out Dictionary<string, string> shortServers, out Dictionary<string, Dictionary<string, string>> stores);

            // The short server path keeps the o and ou values and the last cn, so
            // "/o=Org/ou=AG/cn=Configuration/cn=Servers/cn=EX1" maps back from "Org/AG/cn=EX1".
            string fullServer = box.GetFullExchServerPathFromShortExchServerPath(shortServers, "Org/AG/cn=EX1");
            Assert.Equal(server, fullServer);
            // A store's short form is its storage group and then its store, "SG1/Store1", and it
            // is looked up under the full server path.
            Assert.Equal(store, box.GetFullMailStorePathFromShortMailStorePath(stores, "SG1/Store1", fullServer));
            // A short path that was never produced gives null rather than an exception.
            Assert.Null(box.GetFullExchServerPathFromShortExchServerPath(shortServers, "Org/AG/cn=EX2"));
        }

        [Fact]
        public void CreateMailBoxForUser_RejectsAddressWithoutAt()
        {
            string error = new CreateExchangeMailBox().CreateMailBoxForUser("admin", "pw", "LDAP://corp.local/CN=ann", "ann", "ann.corp.local",
                "LDAP://corp.local/CN=Store1", "/o=Org/cn=EX1", out bool status);
            // An address without an at sign gives status false and an error text instead of an
            // exception.
            Assert.False(status);
            Assert.Contains("MailID is not proper", error);
        }

        [Fact]
        public void MapControl_AddsMarkerAtLatLng_AndZoomStepsWithinLimits()
        {
            using (MapControl.GMapControl map = new MapControl.GMapControl(new GMapParams()))
            {
                Marker marker = new Marker { MarkerPoint = new Points(12.97, 77.59), Tag = "site" };
                GMarkerGoogle added = (GMarkerGoogle)map.AddMarker(marker).Markers[0];
                Assert.Equal(12.97, added.Position.Lat);
                Assert.Equal(77.59, added.Position.Lng);
                Assert.Equal(GMarkerGoogleType.yellow, added.Type);

                // With the limits 3 to 15, the first scroll leaves the zoom at 3 and the second
                // raises it one level to 4.
                map.SysGMapControl.MinZoom = 3;
                map.SysGMapControl.MaxZoom = 15;
                map.Scroll_Zoom_(10);
                Assert.Equal(3, map.SysGMapControl.Zoom);
                map.Scroll_Zoom_(10);
                Assert.Equal(4, map.SysGMapControl.Zoom);
            }
        }
    }
}
