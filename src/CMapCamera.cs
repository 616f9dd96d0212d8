/*
 * Runs a 2D map editor from the camera. Clicking a palette entry (a name ending in "s") clones a
 * new tile. Clicking a placed tile picks it up for dragging. Clicking any other collider starts a
 * rubber-band selection, which OnPostRender draws. Every placed tile lives in m_Items, and
 * checkSelection copies the ones inside the rectangle into characters, which the WASD and Delete
 * keys then move or remove. Positions snap to a 29-unit grid, and the four arrow objects placed by
 * EasySet stamp copies one cell away. OnGUI edits map settings and saves m_Items to, or rebuilds
 * it from, an XML file under Application.dataPath/Map.
 */
using UnityEngine;
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;

public class CMapCamera : MonoBehaviour {
	private Ray m_ray;
	private RaycastHit2D m_rayhit;

	/// <summary>
	/// The item being dragged or stamped from; null when nothing is picked.
	/// </summary>
	private GameObject m_clickItem;
	private GameObject m_readItem;

	public GameObject m_Map;
	public GameObject m_ItemWall;
	public GameObject m_ItemGras;
	public GameObject m_ItemSteel;
	public GameObject m_ItemWater;
	public GameObject m_ItemProp;
	public GameObject m_RedBattery;
	public GameObject m_BlueBattery;
	public GameObject m_RedBase;
	public GameObject m_BlueBase;
	public GameObject m_RedRespawn;
	public GameObject m_BlueRespawn;
	public GameObject m_NeturlRespawn;
	public GameObject m_Point;
	public GameObject upArrow;	
	public GameObject downArrow;
	public GameObject leftArrow;
	public GameObject rightArrow;
	public GameObject ToolKit;
	public GameObject m_Canvas;

	private string m_sXmlPath;
	private string m_lXmlPath;
	
	private string mapId;
	private string mapLength;
	private string mapWidth;
	private string loadId;
	private string bornRange;

	/// <summary>
	/// Set when an arrow stamp produced the current item, so the drag and drop blocks in Update
	/// leave it alone until the next non-arrow click clears it.
	/// </summary>
	bool onButton;
	/// <summary>
	/// True when m_clickItem is a fresh palette clone and false when it is an item already placed;
	/// decides whether a drop adds it to m_Items and whether an off-map drop removes it from the
	/// list.
	/// </summary>
	bool needDestroy;
	/// <summary>
	/// Set by Delete; while true, arrow stamps clear the target cell instead of placing a copy.
	/// Hide and each new pick reset it.
	/// </summary>
	bool isDeleting;
	/// <summary>
	/// Toggle state for the respawn scaling button in OnGUI.
	/// </summary>
	bool isShowing;

	/// <summary>
	/// Every placed item: SaveInXml writes this list, and selection, cell clearing and loading all
	/// walk it.
	/// </summary>
	private List<GameObject> m_Items =new List<GameObject>();

	// Effect Drag
	public Material rectMat;
	bool drawRectangle = false;
	/// <summary>
	/// Marks a selection that must be evaluated on the next left-button release.
	/// </summary>
	bool isDrawLine = false;

	/// <summary>
	/// Receives each selected item's offset from the first selected item whenever checkSelection
	/// runs.
	/// </summary>
	private List<Vector3> tempVec =new List<Vector3>();
	bool isBatchDealing = false;
	/// <summary>
	/// The current rubber-band selection, moved by WASD and removed by Delete.
	/// </summary>
	private List<GameObject> characters = new List<GameObject>();
	
	public Color rectColor = Color.green;
	/// <summary>
	/// Screen position where the selection drag began.
	/// </summary>
	Vector3 start = Vector3.zero;

	// Use this for initialization
	void Start () {
		m_clickItem = null;
		m_readItem = null;

		// Map settings are kept as strings because they are bound directly to OnGUI text fields;
		// they are parsed only when used.
		mapId = "1";
		mapWidth = "1500";
		mapLength = "2500";
		loadId = "1";
		bornRange = "100";
	}

	void Update () {
		KeyBoardControl();

		if(Input.GetMouseButtonDown(0))
		{
			m_ray =Camera.main.ScreenPointToRay (Input.mousePosition);
			m_rayhit =Physics2D.GetRayIntersection (m_ray);
			if (m_rayhit)
			{
				// Arrow hits are handled first, and the return skips the drag and drop blocks for
				// this frame.
				if (m_rayhit.collider.gameObject.name == "UpArrow") {
					UpClick();
					return;
				} else if (m_rayhit.collider.gameObject.name == "DownArrow") {
					DownClick();
					return;
				} else if (m_rayhit.collider.gameObject.name == "LeftArrow") {
					LeftClick();
					return;
				} else if (m_rayhit.collider.gameObject.name == "RightArrow") {
					RightClick();
					return;
				} else {
					// clicked other objects except arrows
					onButton =false;
					// Palette entries carry plural names. The clone gets the name minus its last
					// character, e.g. "walls" becomes "wall" and "grass" becomes "gras", which are
					// the names the next branch and ReadMap recognise.
					if(m_rayhit.collider.gameObject.name == "walls" || 
						m_rayhit.collider.gameObject.name == "grass" ||
						m_rayhit.collider.gameObject.name == "steels" ||
						m_rayhit.collider.gameObject.name == "waters" || 
						m_rayhit.collider.gameObject.name == "points" || 
						m_rayhit.collider.gameObject.name == "RedRespawns" || 
						m_rayhit.collider.gameObject.name == "BlueRespawns" ||
						m_rayhit.collider.gameObject.name == "NeturlRespawns" ||
						m_rayhit.collider.gameObject.name == "RedBatterys" ||
						m_rayhit.collider.gameObject.name == "BlueBatterys" ||
						m_rayhit.collider.gameObject.name == "RedBases" ||
						m_rayhit.collider.gameObject.name == "BlueBases" ||
						m_rayhit.collider.gameObject.name == "Props")
					{
						// bar
						needDestroy = true;
						isDeleting = false;
						m_clickItem = Instantiate(m_rayhit.collider.gameObject,m_rayhit.collider.transform.position,Quaternion.identity) as GameObject;
						m_clickItem.transform.parent = m_Canvas.transform;
						m_clickItem.name = m_rayhit.collider.gameObject.name.Substring(0,m_rayhit.collider.gameObject.name.Length - 1);
					} else if(m_rayhit.collider.gameObject.name == "wall" || 
						m_rayhit.collider.gameObject.name == "gras" ||
						m_rayhit.collider.gameObject.name == "steel" ||
						m_rayhit.collider.gameObject.name == "water" || 
						m_rayhit.collider.gameObject.name == "point" || 
						m_rayhit.collider.gameObject.name == "RedRespawn" ||
						m_rayhit.collider.gameObject.name == "BlueRespawn" ||
						m_rayhit.collider.gameObject.name == "NeturlRespawn" ||
						m_rayhit.collider.gameObject.name == "RedBattery" ||
						m_rayhit.collider.gameObject.name == "BlueBattery" ||
						m_rayhit.collider.gameObject.name == "RedBase" ||
						m_rayhit.collider.gameObject.name == "BlueBase" ||
						m_rayhit.collider.gameObject.name == "Prop")
					{
						// preview 
						needDestroy = false;
						isDeleting = false;
						// A placed item is dragged in place and stays in m_Items.
						m_clickItem = m_rayhit.collider.gameObject;
					} else {
						// nothing
						Hide();
						// Any other collider starts a selection rectangle at the cursor and drops
						// the current pick.
						m_clickItem = null;
						drawRectangle = true;
						isDrawLine = true;
						start =Input.mousePosition;
					}
				}
			}
			else
			{
				Hide();
				m_clickItem = null;
			}
		}

		// Create Test
		if(Input.GetMouseButton (0) && m_clickItem != null && !onButton)
		{
			// While the button is held, the item follows the cursor, snapped to the grid.
			m_clickItem.transform.position =SetPointInMap(new Vector3(gameObject.GetComponent<Camera>().ScreenToWorldPoint (Input.mousePosition).x + 0 * 6.6f,gameObject.GetComponent<Camera>().ScreenToWorldPoint (Input.mousePosition).y + 0 * 6.6f,-1));
		}
		
		if(Input.GetMouseButtonUp (0))
		{
			if(m_clickItem != null && !onButton)
			{
				Vector3 tempVec;
				tempVec = SetPointInMap(new Vector3(gameObject.GetComponent<Camera>().ScreenToWorldPoint (Input.mousePosition).x,gameObject.GetComponent<Camera>().ScreenToWorldPoint (Input.mousePosition).y,-1)); 
				
				// A drop only counts if the snapped point lies inside the map's collider.
				if(m_Map.GetComponent<Collider2D>().OverlapPoint(tempVec))
				{
					m_clickItem.transform.position = tempVec;
					if(needDestroy)
					{
						// Clears any other item on exactly this cell before registering the clone;
						// the clone is not yet in m_Items, so it cannot match itself.
						FindObjAtCurPos(tempVec);

						m_Items.Add(m_clickItem);
					}
								
					EasySet(tempVec);
				}
				else
				{
					// Off-map drop: an existing item is taken out of m_Items before it is
					// destroyed, while a fresh clone was never added.
					Debuger.LogError("Destroy");
					if(!needDestroy)
					{
						m_Items.Remove(m_clickItem);
						
					}
					Destroy(m_clickItem);
				}
			}

			if(isDrawLine)
			{
				// Ends the rectangle drawing and resolves the selection from start to the release
				// point.
				drawRectangle = false;
				checkSelection(start,Input.mousePosition);
				isDrawLine = false;
			}
			
		}

		// Translate
		if(Input.GetMouseButton(2))
		{
			float h = Input.GetAxis("Mouse X");
			float v = Input.GetAxis("Mouse Y");
			
			// A middle-button drag pans the camera against the mouse motion, scaled by deltaTime
			// and 3000.
			transform.Translate(new Vector3(-h, -v,0) * Time.deltaTime * 3000);
		}

	}


	void OnPostRender()
	{	
		// Draws in screen pixels from start to the live cursor, as a fill at 10% alpha plus a
		// full-colour outline. The outline is sent as four vertex pairs because GL.LINES takes two
		// vertices per edge.
		if (drawRectangle)
		{
			Vector3 end = Input.mousePosition;

			// Without a material nothing is drawn.
			if (!rectMat) return;
			GL.PushMatrix();
			rectMat.SetPass( 0 );
			GL.LoadPixelMatrix();
			GL.Begin( GL.QUADS );
			GL.Color(new Color(rectColor.r,rectColor.g,rectColor.b,0.1f)); // If you want to change the fill color
			GL.Vertex3(start.x, start.y, 0);
			GL.Vertex3(end.x,   start.y, 0);
			GL.Vertex3(end.x,   end.y, 0);
			GL.Vertex3(start.x, end.y, 0);
			GL.End();
			GL.Begin( GL.LINES );
			GL.Color(rectColor);
			GL.Vertex3(start.x, start.y, 0);
			GL.Vertex3(end.x,   start.y, 0);
			GL.Vertex3(end.x,   start.y, 0);
			GL.Vertex3(end.x,   end.y, 0);
			GL.Vertex3(end.x,   end.y, 0);
			GL.Vertex3(start.x, end.y, 0);
			GL.Vertex3(start.x, end.y, 0);
			GL.Vertex3(start.x, start.y, 0);
			GL.End();
			GL.PopMatrix();
		}
	}

	/// <summary>
	/// Orders the corners so any drag direction works: start (300,100) and end (100,250) give min
	/// (100,100) and max (300,250). Each item in m_Items is tested by its screen point, including
	/// the z clip range. Items inside are set to half alpha and added to characters; items outside
	/// are set back to opaque and removed. characters therefore ends up matching the rectangle.
	/// </summary>
	void checkSelection(Vector3 start,Vector3 end)
	{
		Vector3 verySmall = Vector3.zero;
		Vector3 veryBig = Vector3.zero	;
		
		if(start.x > end.x)
		{
			verySmall.x = end.x;
			veryBig.x = start.x;
		}
		else
		{
			verySmall.x = start.x;
			veryBig.x = end.x;
		}
		
		if(start.y > end.y)
		{
			verySmall.y = end.y;
			veryBig.y = start.y;
		}
		else
		{
			verySmall.y = start.y;
			veryBig.y = end.y;
		}
		
		foreach(GameObject item in m_Items)
		{
			Vector3 ObjPos = Camera.main.WorldToScreenPoint(item.transform.position);
			
			if(ObjPos.x < verySmall.x || ObjPos.x > veryBig.x|| ObjPos.y < verySmall.y || ObjPos.y > veryBig.y || ObjPos.z < Camera.main.nearClipPlane || ObjPos.z > Camera.main.farClipPlane)
			{
				item.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				characters.Remove(item);
			}
			else
			{
				item.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.5f);
				if(!characters.Contains(item))
					characters.Add(item);
			}
		}
		
		if(characters.Count > 0)
		{
			Vector3 baseVec= characters[0].transform.position;
			
			for(int i =0;i < characters.Count; ++i)
			{				
				tempVec.Add(characters[i].transform.position - baseVec);
			}
		}
		print (characters.Count);
	}

	/// <summary>
	/// Removes and destroys every item whose x and y exactly equal pos, ignoring z, and also drops
	/// it from characters. The i-- keeps the element that shifts into slot i from being skipped.
	/// </summary>
	void FindObjAtCurPos(Vector3 pos)
	{
		for(int i =0;i < m_Items.Count;i++)
		{
			if(m_Items[i].transform.position.x == pos.x)
			{
				if(m_Items[i].transform.position.y == pos.y)
				{
					GameObject tempObj = m_Items[i];
					m_Items.Remove(tempObj);
					characters.Remove(tempObj);
					Destroy(tempObj);
					i--;
				}
			}
		}
	}

	/// <summary>
	/// Shows the four arrows 90 units from pos. CreateObj stamps 61 units back from an arrow, which
	/// is one 29-unit cell from pos: for an item at (58,0) the up arrow sits at (58,90) and the
	/// stamp at (58,29).
	/// </summary>
	void EasySet(Vector3 pos)
	{
		upArrow.SetActive(true);
		downArrow.SetActive(true);
		leftArrow.SetActive(true);
		rightArrow.SetActive(true);
		upArrow.transform.position = pos + new Vector3(0,90f,0);
		downArrow.transform.position = pos + new Vector3(0,-90f,0);
		leftArrow.transform.position = pos + new Vector3(-90f,0,0);
		rightArrow.transform.position = pos + new Vector3(90f,0,0);
	}
	
	void Hide()
	{
		upArrow.SetActive(false);
		downArrow.SetActive(false);
		leftArrow.SetActive(false);
		rightArrow.SetActive(false);
		isDeleting = false;
	}

	/// <summary>
	/// With a selection, W, A, S and D move each selected item 61 units. Without one, they stamp
	/// through the arrows exactly like clicking them.
	/// </summary>
	public void KeyBoardControl()
	{
		if(Input.GetKeyDown (KeyCode.W))
		{
			if(characters.Count > 0)
			{
				for(int i=0;i<characters.Count;i ++)
				{
					characters[i].transform.position += new Vector3(0,61f,0);
				}
			}
			else
			{
				CreateObj(upArrow.transform.position + new Vector3(0,-61f,0));
			}
		}
		if(Input.GetKeyDown (KeyCode.A))
		{
			if(characters.Count > 0)
			{
				for(int i=0;i<characters.Count;i ++)
				{
					characters[i].transform.position += new Vector3(-61f,0,0);
				}
			}
			else
			{
				CreateObj(leftArrow.transform.position + new Vector3(61f,0,0));
			}
		}
		if(Input.GetKeyDown (KeyCode.S))
		{
			if(characters.Count > 0)
			{
				for(int i=0;i<characters.Count;i ++)
				{
					characters[i].transform.position += new Vector3(0,-61f,0);
				}
			}
			else
			{
				CreateObj(downArrow.transform.position + new Vector3(0,61f,0));
			}
		}
		if(Input.GetKeyDown (KeyCode.D))
		{
			if(characters.Count > 0)
			{
				for(int i=0;i<characters.Count;i ++)
				{
					characters[i].transform.position += new Vector3(61f,0,0);
				}
			}
			else
			{
				CreateObj(rightArrow.transform.position + new Vector3(-61f,0,0));
			}
		}
		// Deletes the picked item and the whole selection, and sets isDeleting so later arrow
		// stamps erase cells.
		if(Input.GetKeyDown (KeyCode.Delete))
		{
			if(m_clickItem != null)
			{
				isDeleting = true;
				m_Items.Remove(m_clickItem);
				Destroy(m_clickItem);
			}
			foreach(GameObject item in characters)
			{
				isDeleting = true;
				m_Items.Remove(item);
				Destroy(item);
			}
			characters.Clear();
		}
	}

	public void UpClick()
	{
		CreateObj(upArrow.transform.position + new Vector3(0,-61f,0));
	}
	
	public void DownClick()
	{
		CreateObj(downArrow.transform.position + new Vector3(0,61f,0));
	}
	
	public void LeftClick()
	{
		CreateObj(leftArrow.transform.position + new Vector3(61f,0,0));
	}
	
	public void RightClick()
	{
		CreateObj(rightArrow.transform.position + new Vector3(-61f,0,0));
	}

	/// <summary>
	/// While deleting, this clears the cell at pos and moves the arrows there, so repeated stamps
	/// walk and erase. Otherwise it clones m_clickItem into pos, clearing the cell first, and makes
	/// the clone the new m_clickItem so the next stamp continues from it.
	/// </summary>
	void CreateObj(Vector3 pos)
	{
		if(isDeleting)
		{
			FindObjAtCurPos(pos);
			EasySet(pos);
			return;
		}

		if(m_clickItem != null)
		{
			onButton = true;
			
			// The clone starts at the last hit collider's position and is moved to pos below. The
			// earlier cell check cannot match it because it is not yet in m_Items.
			GameObject temp = Instantiate(m_clickItem,m_rayhit.collider.transform.position,Quaternion.identity) as GameObject;
			
			FindObjAtCurPos(pos);

			m_Items.Add(temp);

			temp.transform.parent = m_Canvas.transform;
			temp.name = m_clickItem.name;
			temp.transform.position = pos;
			EasySet(pos);
			m_clickItem = temp;
		}
		
	}

	void LateUpdate () {
		
		// The wheel zooms in steps of 50. Size grows only while at or below 2000, so it can reach
		// 2050, and shrinks only while above 200.
		if(Input.GetAxis("Mouse ScrollWheel") < 0)
		{
			if(Camera.main.orthographicSize <= 2000f)
			{
				Camera.main.orthographicSize += 50;
			}
		}
		if(Input.GetAxis("Mouse ScrollWheel") > 0)
		{
			if(Camera.main.orthographicSize > 200f)
			{
				Camera.main.orthographicSize -= 50;
			}
		}

		if(Input.GetMouseButtonDown(2))
		{
			
		}

	}

	// Snap vector cur_point to the 29 unit grid
	Vector3 SetPointInMap(Vector3 cur_point)
	{
		Vector3 local_point_normalized = new Vector3();
		local_point_normalized = cur_point / 29f;
		// Convert.ToInt32 rounds to the nearest integer, with ties to even. So x=100 gives 3.45,
		// then 3, then 87; 43.5 gives 1.5, then 2, then 58; and 72.5 gives 2.5, then 2, then 58. A
		// z of -1 gives -0.034, which rounds to 0, so the returned z is 0.
		local_point_normalized = new Vector3(Convert.ToInt32(local_point_normalized.x),Convert.ToInt32(local_point_normalized.y),Convert.ToInt32(local_point_normalized.z));
		return local_point_normalized * 29f;
	}

	/// <summary>
	/// The text fields rewrite the setting strings on every GUI pass.
	/// </summary>
	void OnGUI()
	{
		GUI.Label(new Rect(10,10,80,30),"地图Id：");
		mapId = GUI.TextField (new Rect(110,10,80,20),mapId);

		GUI.Label(new Rect(10,30,80,30),"地图长度：");
		mapLength = GUI.TextField (new Rect(110,30,90,20),mapLength);

		GUI.Label(new Rect(10,50,80,30),"地图宽度：");
		mapWidth = GUI.TextField (new Rect(110,50,90,20),mapWidth);

		GUI.Label(new Rect(10,70,80,30),"读取的地图ID：");
		loadId = GUI.TextField (new Rect(110,70,90,20),loadId);

		GUI.Label(new Rect(10,90,80,30),"出生点范围：");
		bornRange = GUI.TextField (new Rect(110,90,90,20),bornRange);

		if(GUI.Button(new Rect(10,200,80,30),"显示出生点"))
		{
			if(!isShowing)
			{
				isShowing = true;
				GameObject[] bornSpaces = GameObject.FindGameObjectsWithTag("Respawn");
				// The respawn scale is bornRange*5/100, so 100 gives 5. float.Parse throws on
				// non-numeric text.
				float temp = float.Parse(bornRange) * 5 / 100;
				for(int i =0;i < bornSpaces.Length;i ++)
				{
					bornSpaces[i].transform.localScale = new Vector3(temp,temp,temp);
				}
			}
			else
			{
				isShowing = false;
				GameObject[] bornSpaces = GameObject.FindGameObjectsWithTag("Respawn");
				for(int i =0;i < bornSpaces.Length;i ++)
				{
					bornSpaces[i].transform.localScale = new Vector3(1,1,1);
				}
			}
		}

		if(GUI.Button(new Rect(10,120,80,30),"保存"))
		{
			// The save path is built from mapId; loading below uses loadId instead.
			m_sXmlPath=Application.dataPath+ "/Map/map_" + mapId + ".xml";	
			SaveInXml();
		}
		
		if(GUI.Button(new Rect(10,160,80,30),"读取"))
		{
			isShowing = false;
			m_lXmlPath=Application.dataPath+ "/Map/map_" + loadId + ".xml";
			ReadFromXml();
		}
		
	}

	/// <summary>
	/// Replaces any existing file, then writes data/config (mapId under AICount, plus MapLength,
	/// MapWidth and BornRanger) and data/items. Positions use the invariant culture so ReadMap
	/// parses them the same way on any locale.
	/// </summary>
	bool SaveInXml()
	{
		if (File.Exists(m_sXmlPath))
		{
			File.Delete(m_sXmlPath);
		}
		
		XmlDocument xmlDoc=new XmlDocument();
		
		XmlElement xmlElements=xmlDoc.CreateElement("data");
		xmlDoc.AppendChild(xmlElements);
		
		// Config
		XmlElement xmlConfig=xmlDoc.CreateElement("config");
		xmlElements.AppendChild(xmlConfig);
		
		XmlElement ePlaceAI=xmlDoc.CreateElement("AICount");
		ePlaceAI.InnerText = mapId;
		xmlConfig.AppendChild(ePlaceAI);
		
		XmlElement eMapLength=xmlDoc.CreateElement("MapLength");
		eMapLength.InnerText = mapLength;
		xmlConfig.AppendChild(eMapLength);
		
		XmlElement eMapWidth=xmlDoc.CreateElement("MapWidth");
		eMapWidth.InnerText = mapWidth;
		xmlConfig.AppendChild(eMapWidth);
		
		XmlElement eBornRange=xmlDoc.CreateElement("BornRanger");
		eBornRange.InnerText = bornRange;
		xmlConfig.AppendChild(eBornRange);

		XmlElement eMapItems=xmlDoc.CreateElement("items");
		xmlElements.AppendChild(eMapItems);
		
		foreach(GameObject item in m_Items)
		{
			Debug.Log("要保存的数据：" + item.name + "位置：" + item.transform.position.x + "," + item.transform.position.y);

			XmlElement xmlItem = xmlDoc.CreateElement("item");
			eMapItems.AppendChild(xmlItem);

			XmlElement itemName = xmlDoc.CreateElement("name");
			itemName.InnerText = item.name;
			xmlItem.AppendChild(itemName);

			XmlElement itemPosition_X = xmlDoc.CreateElement("position_x");
			itemPosition_X.InnerText = item.transform.position.x.ToString(System.Globalization.CultureInfo.InvariantCulture);
			xmlItem.AppendChild(itemPosition_X);

			XmlElement itemPosition_Y = xmlDoc.CreateElement("position_y");
			itemPosition_Y.InnerText = item.transform.position.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
			xmlItem.AppendChild(itemPosition_Y);
		}
		
		xmlDoc.Save(m_sXmlPath); 
		Debug.Log("创建XML完毕");

		return true;
	}

	void ReadFromXml()
	{
		// A missing file leaves the scene untouched. Otherwise all current items and the selection
		// are discarded before loading.
		if(File.Exists(m_lXmlPath))
		{
			for(int i =0;i < m_Items.Count;i ++)
			{
				Destroy(m_Items[i]);
			}

			m_Items.Clear();
			characters.Clear();
			m_readItem = null;

			XmlDocument xmlDoc=new XmlDocument();
			// With a null resolver, Load does not fetch external resources referenced by the file.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(m_lXmlPath);

			XmlNode xmlConfig = xmlDoc.SelectSingleNode("data/config");
			// Config is read first so the map bounds are set before the items are placed.
			ReadConfig(xmlConfig);

			XmlNode xmlItems = xmlDoc.SelectSingleNode("data/items");
			ReadMap(xmlItems);
		}
	}

	void ReadConfig(XmlNode xml_config)
	{
		XmlNode temp = xml_config.SelectSingleNode("AICount");
		mapId = temp.InnerText;

		temp = xml_config.SelectSingleNode("MapLength");
		mapLength = temp.InnerText;

		temp = xml_config.SelectSingleNode("MapWidth");
		mapWidth = temp.InnerText;

		temp = xml_config.SelectSingleNode("BornRanger");
		bornRange = temp.InnerText;

		// int.Parse throws if the loaded length or width is not an integer.
		m_Map.GetComponent<RectTransform>().sizeDelta = new Vector2(int.Parse(mapLength),int.Parse(mapWidth));
		m_Map.GetComponent<BoxCollider2D>().size = new Vector2(int.Parse(mapLength),int.Parse(mapWidth));

		// Shifts the toolkit by half the difference from a length of 2500, using integer division,
		// e.g. 3000 gives x 250.
		ToolKit.transform.localPosition = new Vector3((int.Parse(mapLength)-2500) / 2,0,0);
	}

	/// <summary>
	/// Maps each singular item name to its prefab; unknown names are skipped by continue, so they
	/// never reach m_Items.
	/// </summary>
	void ReadMap(XmlNode xml_items)
	{
		XmlNodeList itemNodes = xml_items.SelectNodes("item");
		
		foreach(XmlNode item in itemNodes)
		{
			XmlNode itemName = item.SelectSingleNode("name");
			XmlNode itemPosition_X = item.SelectSingleNode("position_x");
			XmlNode itemPosition_Y = item.SelectSingleNode("position_y");

			Vector3 tempPos = new Vector3(float.Parse(itemPosition_X.InnerText,System.Globalization.CultureInfo.InvariantCulture),float.Parse(itemPosition_Y.InnerText,System.Globalization.CultureInfo.InvariantCulture),-1);
			
			if(itemName.InnerText == "wall")
			{
				m_readItem = Instantiate(m_ItemWall,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "gras")
			{
				m_readItem = Instantiate(m_ItemGras,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "steel")
			{
				m_readItem = Instantiate(m_ItemSteel,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "water")
			{
				m_readItem = Instantiate(m_ItemWater,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "Prop")
			{
				m_readItem = Instantiate(m_ItemProp,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "RedBattery")
			{
				m_readItem = Instantiate(m_RedBattery,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "BlueBattery")
			{
				m_readItem = Instantiate(m_BlueBattery,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "RedRespawn")
			{
				m_readItem = Instantiate(m_RedRespawn,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "BlueRespawn")
			{
				m_readItem = Instantiate(m_BlueRespawn,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "NeturlRespawn")
			{
				m_readItem = Instantiate(m_NeturlRespawn,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "RedBase")
			{
				m_readItem = Instantiate(m_RedBase,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "BlueBase")
			{
				m_readItem = Instantiate(m_BlueBase,tempPos,Quaternion.identity) as GameObject;
			}
			else if(itemName.InnerText == "point")
			{
				m_readItem = Instantiate(m_Point,tempPos,Quaternion.identity) as GameObject;
			}
			else
			{
				continue;
			}

			// Because worldPositionStays is false, tempPos is kept as the position relative to the
			// canvas.
			m_readItem.transform.SetParent(m_Canvas.transform,false);
			m_readItem.name = itemName.InnerText;

			m_readItem.GetComponent<SpriteRenderer>().sortingOrder = 20;

			m_Items.Add(m_readItem);
		}
	}
}
