using System.Text.Json;

namespace LIBRARYMVC.Tests
{
    public class ChartAndErrorTests
    {
        [Fact]
        public async Task BooksPerPublisher()
        {
            var site = await Site.Admin();
            string first = Site.Unique("Yayınevi"), second = Site.Unique("Yayınevi");
            var (category, writer) = await LibrarianTests.CategoryAndWriter(site, Site.Unique("Tür"));
            foreach (var publisher in new[] { first, first, second })
                await site.Send("Book/BookAdd", "NAME", "Kitap", "TBLCATEGORY.ID", category, "TBLWRITER.ID", writer, "PUBLISHER", publisher);

            var json = await site.Page("Graphic/VisualizeBookResult", "", ""); // a field makes it a POST
            var counts = JsonDocument.Parse(json).RootElement.EnumerateArray()
                .Where(x => x.GetProperty("Publisher").ValueKind == JsonValueKind.String)
                .ToDictionary(x => x.GetProperty("Publisher").GetString(), x => x.GetProperty("Number").GetInt32());
            Assert.Equal(2, counts[first]);
            Assert.Equal(1, counts[second]);
        }

        [Fact]
        public async Task UnknownScreen()
        {
            var response = await new Site().Send("NoSuchScreen/Index");
            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            Assert.Equal("/Error/Page404", response.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("404 - Sayfa bulunamadı", await response.Content.ReadAsStringAsync());
        }
    }
}
