/*
 * Plain data classes that Newtonsoft.Json fills from a response rooted at a data key, which holds
 * either a single card or a phase whose cards arrive as a list of edges with paging details. The
 * chain runs Root to Data to Card or Phase, Phase to Cards, Cards to Edges and PageInfo, and each
 * Edge to a Node. Node and Card both carry child relations whose Cards list leads back to Card, so
 * the tree nests as deep as the JSON does. Retorno stands apart as a code, message and value
 * triple. None of the classes has logic, and every list and object stays null when its JSON key is
 * absent, so readers must check before walking down.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.IntegracaoPipefy
{
    /// <summary>
    /// One item inside an edge; Id and Title are kept as received strings, and the attributes map
    /// Fields and Child_relations to the snake_case keys.
    /// </summary>
    public class Node
    {
        private string v_node_id;
        private string v_node_title;
        private List<Field> v_node_fields;
        private List<ChildRelation> v_node_child_relations;

        [JsonProperty("id")]
        public string Id
        {
            get
            {
                return v_node_id;
            }
            set
            {
                v_node_id = value;
            }
        }

        [JsonProperty("title")]
        public string Title
        {
            get
            {
                return v_node_title;
            }
            set
            {
                v_node_title = value;
            }
        }

        [JsonProperty("fields")]
        public List<Field> Fields
        {
            get
            {
                return v_node_fields;
            }
            set
            {
                v_node_fields = value;
            }
        }

        [JsonProperty("child_relations")]
        public List<ChildRelation> Child_relations
        {
            get
            {
                return v_node_child_relations;
            }
            set
            {
                v_node_child_relations = value;
            }
        }
    }
    /// <summary>
    /// Wrapper around one Node in a Cards list, mirroring the JSON nesting, so an item's data is
    /// reached as Edges[i].Node.
    /// </summary>
    public class Edge
    {
        private int v_card;
        private Node v_node;
        [JsonProperty("node")]
        public Node Node
        {
            get
            {
                return v_node;
            }
            set
            {
                v_node = value;
            }
        }
        /// <summary>
        /// Card has no JsonProperty, so Newtonsoft binds it by its own name, matched without regard
        /// to case; as an int it reads 0 when the key is missing.
        /// </summary>
        public int Card
        {
            get
            {
                return v_card;
            }
            set
            {
                v_card = value;
            }
        }
    }
    /// <summary>
    /// Paging state of a Cards list; the property names carry no attributes and already match the
    /// JSON keys letter for letter, and absent keys leave both flags false and both cursors null.
    /// </summary>
    public class PageInfo
    {
        private bool v_next;
        private bool v_previous;
        private string v_startCursor;
        private string v_endCursos;

        public bool hasNextPage
        {
            get
            {
                return v_next;
            }
            set 
            {
                v_next = value;
            }
        }

        public bool hasPreviousPage 
        {
            get
            {
                return v_previous;
            }
            set
            {
                v_previous = value;
            }
        }
        public string startCursor
        {
            get
            {
                return v_startCursor;
            }
            set
            {
                v_startCursor = value;
            }
        }
        public string endCursor
        {
            get
            {
                return v_endCursos;
            }
            set
            {
                v_endCursos = value;
            }
        }

    }

    /// <summary>
    /// One page of results: Edges keeps the items in the order received, and PageInfo says whether
    /// more pages exist in either direction.
    /// </summary>
    public class Cards
    {
        private List<Edge> v_edges;
        private PageInfo v_pages;
        [JsonProperty("edges")]
        public List<Edge> Edges
        {
            get
            {
                return v_edges;
            }
            set
            {
                v_edges = value;
            }
        }

        [JsonProperty("pageInfo")]
        public PageInfo PageInfo
        {
            get
            {
                return v_pages;
            }
            set
            {
                v_pages = value;
            }
        }
    }
    /// <summary>
    /// Only the cards of a phase are mapped; Newtonsoft ignores any other phase keys by default.
    /// </summary>
    public class Phase
    {
        private Cards v_cards;

        [JsonProperty("cards")]
        public Cards Cards
        {
            get 
            {
                return v_cards;
            }
            set
            {
                v_cards = value;
            }
        }
    }

    /// <summary>
    /// Return envelope of code, message and value, all kept as strings, with attribute names equal
    /// to the property names.
    /// </summary>
    public class Retorno
    {
        private string v_Codigo_retorno;
        private string v_Mensagem_retorno;
        private string v_Valor_retorno;

        [JsonProperty("CodigoRetorno")]
        public string CodigoRetorno
        {
            get
            {
                return v_Codigo_retorno;
            }
            set
            {
                v_Codigo_retorno = value;
            }
        }
        [JsonProperty("MensagemRetorno")]
        public string MensagemRetorno
        {
            get
            {
                return v_Mensagem_retorno;
            }
            set
            {
                v_Mensagem_retorno = value;
            }
        }
        [JsonProperty("ValorRetorno")]
        public string ValorRetorno
        {
            get
            {
                return v_Valor_retorno;
            }
            set
            {
                v_Valor_retorno = value;
            }
        }
    }
    /// <summary>
    /// Holds either a single card's Fields and ChildRelations or a page of Edges with PageInfo,
    /// depending on which keys the JSON carries; the group that is absent stays null.
    /// </summary>
    public class Card
    {
        private string v_card_id;
        private List<Field> v_card_fields;
        private List<ChildRelation> v_card_child_relations;
        private List<Edge> v_card_edges;
        private PageInfo v_card_pageInfo;

        /// <summary>
        /// Spelled lower-case id here, unlike Node.Id, so code reading a card must use this name.
        /// </summary>
        [JsonProperty("id")]
        public string id 
        {
            get
            {
                return v_card_id;
            }
            set
            {
                v_card_id = value;
            }
        }

        [JsonProperty("fields")]
        public List<Field> Fields
        {
            get
            {
                return v_card_fields;
            }
            set
            {
                v_card_fields = value;
            }
        }
        [JsonProperty("child_relations")]
        public List<ChildRelation> ChildRelations
        {
            get
            {
                return v_card_child_relations;
            }
            set
            {
                v_card_child_relations = value;
            }
        }
        [JsonProperty("edges")]
        public List<Edge> Edges
        {
            get
            {
                return v_card_edges;
            }
            set
            {
                v_card_edges = value;
            }
        }
        [JsonProperty("pageInfo")]
        public PageInfo PageInfo
        {
            get
            {
                return v_card_pageInfo;
            }
            set
            {
                v_card_pageInfo = value;
            }
        }

    }
    /// <summary>
    /// Card and Phase are independent; whichever key the JSON lacks leaves its property null.
    /// </summary>
    public class Data
    {
        private Phase v_phase;
        private Card v_card;
        [JsonProperty("card")]
        public Card Card
        {
            get
            {
                return v_card;
            }
            set
            {
                v_card = value;
            }
        }

        [JsonProperty("phase")]
        public Phase Phase
        {
            get
            {
                return v_phase;
            }
            set 
            {
                v_phase = value;
            }
        }
    }
    /// <summary>
    /// Entry point for deserializing a whole response, whose payload sits under the data key.
    /// </summary>
    public class Root
    {
        private Data v_data;

        [JsonProperty("data")]
        public Data Data
        {
            get
            {
                return v_data;
            }
            set
            {
                v_data = value;
            }
        }
    }

    /// <summary>
    /// Cards binds by name to the cards key, and each entry is a full Card, so it may hold further
    /// fields and relations in turn.
    /// </summary>
    public class ChildRelation
    {
        private List<Card> v_childRelation_cards;

        public List<Card> Cards
        {
            get
            {
                return v_childRelation_cards;
            }
            set
            {
                v_childRelation_cards = value;
            }
        }
    }
}
