namespace lormero.Negocio.MercadoLivreAPI
{
    // Parts of a Shipment as the marketplace's shipments API returns them; nothing in this program reads their fields.

    public class StatusHistory { }

    public class SubstatusHistory { }

    public class SenderAddress { }

    public class ReceiverAddress { }

    public class ShippingItem { }

    public class ShippingOption { }

    public class CostComponents { }
}
