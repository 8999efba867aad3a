using Garnorex.WebAPI;
using UnityEngine;
using Xunit;

public class WebAPITests {
    [Fact]
    public void RepliesAreReadThroughTheirAccessors() {
        ProductList productList = JsonUtility.FromJson<ProductList>(
            "{\"product_id\":3,\"price\":120,\"coin\":50,\"game_id\":\"7\",\"product_obtain_code\":\"2\"}");
        Assert.Equal(3, productList.ProductID);
        Assert.Equal(7, productList.GameID);
        Assert.Equal(120, productList.Price);
        Assert.Equal(50, productList.TicketNum);
        Assert.Equal((ObtainCode)2, productList.ProductObtainCode);

        ProductStatusList statusList = JsonUtility.FromJson<ProductStatusList>(
            "{\"coin\":10,\"product_number\":2,\"product\":[{\"product_id\":1,\"game_id\":5,\"price\":100,\"product_obtain_code\":\"1\"},{\"product_id\":2}]}");
        Assert.Equal(10, statusList.TicketNum);
        Assert.Equal(2, statusList.ProductNum);
        Assert.Equal(2, statusList.ProductArray.Length);
        ProductStatus status = statusList.ProductArray[0];
        Assert.Equal(new[] { 1, 5, 100 }, new[] { status.ProductID, status.GameID, status.Price });
        Assert.Equal((ObtainCode)1, status.ProductObtainCode);
        Assert.Equal(2, statusList.ProductArray[1].ProductID);

        PurchaseProduct purchase = JsonUtility.FromJson<PurchaseProduct>(
            "{\"product_obtain_code\":\"4\",\"obtain_product\":[{\"product_name\":\"Sword\",\"game_id\":\"12\",\"game_product_name\":\"Iron Sword\"},{\"game_id\":\"13\"}]}");
        Assert.Equal((ObtainCode)4, purchase.ProductObtainCode);
        Assert.Equal("Sword", purchase.Product.ProductName);
        Assert.Equal("Iron Sword", purchase.Product.GameProductName);
        Assert.Equal(12, purchase.Product.GameID);

        // 獲得商品なし、game_id空
        Assert.Null(JsonUtility.FromJson<PurchaseProduct>("{\"product_obtain_code\":\"1\",\"obtain_product\":[]}").Product);
        Assert.Equal(0, JsonUtility.FromJson<ObtainProduct>("{\"product_name\":\"Shield\",\"game_id\":\"\"}").GameID);

        TicketList ticketList = JsonUtility.FromJson<TicketList>(
            "{\"product\":[{\"onetime_payment_id\":4,\"price_total\":1.5,\"product_id\":\"ticket_4\",\"is_valid\":true}]}");
        TicketItem ticket = Assert.Single(ticketList.ProductArray);
        Assert.Equal(4, ticket.onetime_payment_id);
        Assert.Equal(1.5f, ticket.price_total);
        Assert.Equal("ticket_4", ticket.product_id);
        Assert.True(ticket.is_valid);
    }
}
