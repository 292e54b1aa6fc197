/*
 * Stores nodes and links in two separate lists and finds paths between nodes with a breadth-first
 * search. Adjacency is not stored: getAdjacents scans every link on each call. The search keeps
 * its visit marks in each node's state field, which initAllNodes resets before each run.
 */
using UnityEngine;
using System;

public class Graph {

	VectorFlash<GraphNode> _nodes;
	VectorFlash<GraphLink> _links;
	
	public Graph() {
		_nodes = new VectorFlash<GraphNode>();
		_links = new VectorFlash<GraphLink>();
	}
	
	/// <summary>
	/// Destroys and drops every node and link. GraphNode.destroy does nothing, while
	/// GraphLink.destroy clears its two node references.
	/// </summary>
	public void clear() {
		while(_nodes.Length>0) {
			GraphNode node = _nodes.pop();
			node.destroy();
		}
		while(_links.Length>0) {
			GraphLink link = _links.pop();
			link.destroy();
		}
	}
	
	public void addNode(GraphNode node) {
		_nodes.push(node);
	}
	
	public void addLink(GraphLink link) {
		_links.push(link);
	}

	/// <summary>
	/// Only the node list changes; links that name this node stay in _links.
	/// </summary>
	public void removeNode(GraphNode node) {
		int i = _nodes.IndexOf(node);
		if(i != -1) {
			_nodes.splice(i,1);
		}
	}
	
	public void removeLink(GraphLink link) {
		int i = _links.IndexOf(link);
		if(i != -1) {
			_links.splice(i,1);
		}
	}

	/// <summary>
	/// Breadth-first search from start toward end that returns the path from start to end, or an
	/// empty path when end cannot be reached. The contains checks only log and do not stop the
	/// search.
	/// </summary>
	public VectorFlash<GraphNode> contagionResearch(GraphNode start,GraphNode end, bool bidirectionnal) {
		if(!contains(start)) {
			Debug.LogError("Start Node is not in graph");
		}else if(!contains(end)) {
			Debug.LogError("End Node is not in graph");
		}
		VectorFlash<GraphNode> queue = new VectorFlash<GraphNode>();
		int i = 0;
		
		VectorFlash<GraphNode> arrivings = new VectorFlash<GraphNode>();
		// arrivings[k] holds the node from which queue[k] was reached. Start at index 0 has no
		// entry, which ends the backtrack.
		int iArriving = 1;
		
		bool found = false;
		
		VectorFlash<GraphNode> path = new VectorFlash<GraphNode>();
		
		initAllNodes();
		
		queue.push(start);
		start.state = GraphNode.WAITING;
		GraphNode curNode = null;
		
		// i only advances past nodes that were expanded, so when end is found i is end's index in
		// queue, which is where the backtrack below starts.
		while(i < queue.Length && !found) {
			
			curNode = queue[i];
			if(curNode == end) {
				found = true;
			}else {
				
				curNode.state = GraphNode.ANALYZED;
				
				VectorFlash<GraphNode> adjacents = getAdjacents(curNode, bidirectionnal);
				for(int j = 0; j<adjacents.Length; j++) {
					GraphNode n = adjacents[j];
					
					// Only READY nodes are queued, so each node enters the queue once even when
					// several links lead to it.
					if(n.state == GraphNode.READY) {
						queue.push(n);
						arrivings.setAt(curNode, iArriving);
						iArriving ++;
						n.state = GraphNode.WAITING;
					}
				}
				i ++;
			}
		}
		
		
		// If end was never reached, there is no path: it comes back empty.
		if (!found) {
			return path;
		}
		path.push(curNode);
		
		// Example: links A-B and B-C, searching from A to C. queue becomes [A, B, C] with
		// arrivings[1] = A and arrivings[2] = B; the walk pushes C, B, A and the reverse gives [A,
		// B, C].
		while( arrivings[i]!= null) {
			path.push(arrivings[i]);
			i = queue.IndexOf(arrivings[i]);
		}
		
		
		return path.reverse();
	}

	public VectorFlash<GraphNode> getAdjacents(GraphNode node) {
		return getAdjacents(node,true);
	} 

	public VectorFlash<GraphNode> getAdjacents(GraphNode node,bool bidirectionnal) {
		VectorFlash<GraphNode> adjacents = new VectorFlash<GraphNode>();
		
		for(int i=0;i<_links.Length;i++) {
			GraphLink link = _links[i];
			if(link.node1 == node) {
				adjacents.push(link.node2);
			}
			// In bidirectional mode a link is followed from either end; otherwise only from node1
			// to node2.
			if(bidirectionnal && link.node2 == node) {
				adjacents.push(link.node1);
			}
		}
		return adjacents;
	}

	public bool contains(GraphNode node) {
		return _nodes.IndexOf(node) != -1;
	}
	
	private void initAllNodes() {
		for(int i = 0; i<_nodes.Length; i++) {
			GraphNode n = _nodes[i];
			n.state = GraphNode.READY;
		}
	}

	public GraphLink getLink(GraphNode node1, GraphNode node2, bool bidirectionnal) {
		for(int i=0;i<_links.Length;i++) {
			GraphLink link = _links[i];
			if(link.node1 == node1 && link.node2 == node2) {
				return link;
			}
			// With bidirectionnal true, the first link in list order that matches either way is
			// returned.
			if(bidirectionnal && link.node2 == node1 && link.node1 == node2) {
				return link;
			}
		}
		return null;
	}

	/// <summary>
	/// Appends to output without clearing it, so links for several nodes can be gathered in one
	/// list; a link with node at both ends is added once.
	/// </summary>
	public VectorFlash<GraphLink> getLinksOf(GraphNode node,VectorFlash<GraphLink> output) {
		for(int i=0;i<_links.Length;i++) {
			GraphLink link = _links[i];
			if(link.node1 == node || link.node2 == node) {
				output.push(link);
			}
		}
		return output;
	}

	public int numNodes { get { return _nodes.length; } }
	
	public int numLinks { get {	return _links.length; } }
	
	protected VectorFlash<GraphNode> nodes() { return _nodes; }
	
	protected VectorFlash<GraphLink> links() { return _links;  }

	public GraphNode getNodeAt(int i) {
		return _nodes[i];
	}
	
	public GraphLink getLinkAt(int i) {
		return _links[i];
	}
}

public class GraphLink {
	
	public GraphNode node1;
	public GraphNode node2;
	
	public GraphLink(GraphNode pNode1, GraphNode pNode2) {
		node1 = pNode1;
		node2 = pNode2;
	}
	
	public void destroy() {
		node1 = null;
		node2 = null;
	}
	
	public bool containsNode(GraphNode n) {
		return node1 == n || node2 == n;
	}
}


public class GraphNode {
	/// <summary>
	/// Search marks: READY is unvisited, WAITING is queued, and ANALYZED has had its neighbours
	/// queued.
	/// </summary>
	public static int READY = 0;
	public static int WAITING = 1;
	public static int ANALYZED = 2;
	
	public int state;
	public float x;
	public float y;

	public GraphNode(float pX, float pY) {
		x = pX;
		y = pY;
	}

	public void destroy() {
	}
}
