/*
 * Provides a small node, action and scene-transition toolkit on top of Unity GameObjects, with all
 * state held in static lists. addChild creates a GameObject and renderer for each node and stores
 * the node, the GameObject and its renderer at one shared index in AnyObject, GmObject and
 * GmRnTbl; removeFromParent, chgChild and SceneObjectClear keep those lists aligned. Separate
 * steppers move the data: SKActionTree advances each node's deep-copied action tree through
 * SKActionTreeChild, SKTimerTree counts down NSTimer entries, SKTransitionTree steps the first
 * queued scene change, and SK2GameObjectSet copies node fields onto the renderers. AnyTouchesSet
 * resolves the pointer against the same node list. Time is counted in calls, scaled by
 * Main.set_time_num.
 */
using UnityEngine;
using System.Collections.Generic;
using System;



/// <summary>
/// Shared state lives in static fields, so every scene sees the same lists. The steppers are
/// static, while addChild, presentScene and the sprite helpers are instance methods and need a
/// component instance to call them.
/// </summary>
public class SKSpriteKit : MonoBehaviour
{
 /// <summary>
 /// One entry per registered node. addChild fills only the renderer fields that match the node type
 /// and leaves the rest null. Entry i belongs to GmObject[i] and AnyObject[i].
 /// </summary>
 public class GMrendererTbl
    {
        public SpriteRenderer SPrenderer;
        public TextMesh textmesh;
        public MeshRenderer MSrenderer;
        public LineRenderer LNrenderer;
    }
 	/// <summary>
 	/// GameObjects created by addChild. A node's addNum is its index here, so any insert or removal
 	/// must be mirrored in GmRnTbl and AnyObject.
 	/// </summary>
 	public static List<GameObject> GmObject = new List<GameObject>();
	// GmObjectのRenderer情報を持つlist
	public static List<GMrendererTbl> GmRnTbl = new List<GMrendererTbl>();

	/// <summary>
	/// SKMaterialSet fills slot 0 with the default sprite shader and slot 1 with an additive
	/// shader. addChild copies these into renderers, so SKMaterialSet has to run before the first
	/// addChild or the renderers receive null materials.
	/// </summary>
	public static Material[] SKMaterial = new Material[2];
	/// <summary>
	/// Node list parallel to GmObject. SKActionTree, AnyTouchesSet and SK2GameObjectSet all walk it
	/// by index.
	/// </summary>
	public static List<SKNode> AnyObject = new List<SKNode>();
	/// <summary>
	/// Rebuilt by AnyTouchesSet on each call from the nodes under the pointer.
	/// </summary>
	public static List<SKNode> AnyTouches = new List<SKNode>();
	/// <summary>
	/// Image cache searched by name in UIImageCheck. A file name is loaded once and then reused
	/// until SceneObjectClear empties the list; asset-bundle names are never added.
	/// </summary>
	public static List<UIImage> UIImageObject = new List<UIImage>();
	/// <summary>
	/// Timers stepped by SKTimerTree. Each timer's funcNum is its index here, and invalidate shifts
	/// the later ones down to keep that true.
	/// </summary>
	public static List<NSTimer> TimerObject = new List<NSTimer>();
	/// <summary>
	/// Queued scene transitions. SKTransitionTree steps only the first entry and clears the whole
	/// list when that entry finishes.
	/// </summary>
	public static List<SKTransition> SKTranObject = new List<SKTransition>();
	/// <summary>
	/// Name of the current scene. It prefixes every GameObject name made by addChild, and
	/// SKTransitionTree replaces it with the target scene on the first transition step.
	/// </summary>
	public static string Scene_str = string.Empty;
	/// <summary>
	/// SKTransitionTree sets entries 0 and 1 to 1 when it switches Scene_str.
	/// </summary>
	public static int[] Scene_flg = new int[16];

	public static float M_PI = Mathf.PI;
	public static SKView view = new SKView();
	/// <summary>
	/// SKActionTree advances only nodes whose ActionLevel equals this value, so raising it pauses
	/// the actions of every node still at the lower level.
	/// </summary>
	public static int SKActionLevel = 0;
	/// <summary>
	/// Shared pointer reader used by AnyTouchesSet.
	/// </summary>
	public static UITouch touch = new UITouch();


	// ここからCellTouch.cs

	public class SKTexture
	{
		public CGImage image;
		public SKTexture()
		{

		}
		public SKTexture(CGImage image)
		{
			this.image = image;
		}
		/// <summary>
		/// Wraps the Texture2D without building a Sprite, so image.sprite stays null; the
		/// sprite-node constructors that take an SKTexture create the sprite from texture2D
		/// themselves.
		/// </summary>
		public SKTexture(Texture2D texture2D)
		{
			image = new CGImage(texture2D, texture2D.width, texture2D.height);
		}
	}

	/// <summary>
	/// Base node holding every per-node field. Subclasses differ mainly by the name string, which
	/// nodeAtPoint, SKActionTreeChild and SK2GameObjectSet compare instead of the runtime type.
	/// </summary>
	public class SKNode
	{
		/// <summary>
		/// addChild selects SKMaterial[0] for "source-over" and SKMaterial[1] for "light"; any
		/// other value leaves the renderer's own default material.
		/// </summary>
		public string globalCompositeOperation = "source-over";

		/// <summary>
		/// Type tag compared as a string; each subclass constructor overwrites it.
		/// </summary>
		public string name = "SKNode";
		public string ImgName = string.Empty;

		public int ActionLevel;	// アクションレベル 0,1,2,....

		/// <summary>
		/// runAction returns at once while this is nonzero. SKActionTree puts it back to 0 when a
		/// tree completes.
		/// </summary>
		public int ActionGuard; // 0以外の時はアクションを受け付けない
		public int ActionStop;  // アクションをストップのときは１にする

		/// <summary>
		/// An ActionAllEnd action sets this to 1. SKActionTree then treats the tree as complete on
		/// that pass and resets this to 0.
		/// </summary>
		public int ActionAllEnd; // アクションTreeのすべて終了の指示

		public Rect rect;
		public CGPoint position = new CGPoint(0, 0);
		/// <summary>
		/// SK2GameObjectSet shifts the drawn position only when a component differs from 0.5.
		/// </summary>
		public CGPoint anchorPoint = new CGPoint(0.5f, 0.5f);

		public CGSize size;
		public UIColor color = new UIColor(1, 1, 1, 1);
		/// <summary>
		/// Set only by the color-and-size sprite constructor. When it is non-null, addChild copies
		/// its alpha into the renderer's material color.
		/// </summary>
		public UIColor color_rect;

		public SKTexture texture = null;

		/// <summary>
		/// Deep copies of the actions passed to runAction. Null means nothing has been run; an
		/// empty list is what remains after a tree completes.
		/// </summary>
		public List<SKAction> Action_tree = null;
		public System.Action func = null;     // 終了後にコールするファンクションポインターを持つ。
		public System.Action<int> funcInt = null;  // 終了後にコールするファンクションポインターを持つ。intを渡せる。
		public int funcP = -1; // そのint
		/// <summary>
		/// Completion callbacks fire only while this is 0, so a nonzero value mutes them without
		/// removing them.
		/// </summary>
		public int funcFlg;   // 0の時だけ終了後のファンクションを呼ぶ
		public float zPosition;
		public int sortingOrder;
		public float xRotation;  // 3D-x
		public float yRotation;  // 3D-y
		public float zRotation;  // 2D-z
		public bool hidden;
		public float xScale = 1.0f;
		public float yScale = 1.0f;
		public float alpha = 1f;
		public float speed = 1f; // 速さ　作業用
		/// <summary>
		/// Index into GmObject, GmRnTbl and AnyObject assigned by addChild. It stays -1 until then,
		/// and removeFromParent relies on it being current.
		/// </summary>
		public int addNum = -1;  // addChild時の順番

		public SKNode()
		{
		}

		/// <summary>
		/// Replaces any running tree with a deep copy of action, so one SKAction can be run on many
		/// nodes without sharing the progress counters in Mflg and Mcnt. func and funcInt keep
		/// whatever an earlier call stored.
		/// </summary>
		public void runAction(SKAction action)
		{
			if (ActionGuard != 0) return;
			Action_tree = new List<SKAction>();
			SKAction temp_SKA = SKActionCopy(action);
			Action_tree.Add(temp_SKA);
		}

		/// <summary>
		/// Same as the one-argument form, and also stores obj so SKActionTree invokes it once the
		/// tree completes.
		/// </summary>
		public void runAction(SKAction action, System.Action obj)
		{
			if (ActionGuard != 0) return;
			Action_tree = new List<SKAction>();
			SKAction temp_SKA = SKActionCopy(action);
			Action_tree.Add(temp_SKA);
			func = obj;
		}

		/// <summary>
		/// Stores obj and p so completion calls obj(p). SKActionTree checks func first, so while
		/// func is set it is the callback that fires.
		/// </summary>
		public void runAction(SKAction action, System.Action<int> obj, int p)
		{
			if (ActionGuard != 0) return;
			Action_tree = new List<SKAction>();
			SKAction temp_SKA = SKActionCopy(action);
			Action_tree.Add(temp_SKA);
			funcInt = obj;
			funcP = p;
		}

		/// <summary>
		/// Each element becomes its own root in Action_tree. Roots all advance in the same frame,
		/// so this behaves like a group, and the tree completes when every root has Mflg[0] set.
		/// </summary>
		public void runAction(SKAction[] actionTBL, System.Action obj)
		{
			if (ActionGuard != 0) return;
			Action_tree = new List<SKAction>();
			for (int i = 0; i < actionTBL.Length; i++)
			{
				SKAction temp_SKA = SKActionCopy(actionTBL[i]);
				Action_tree.Add(temp_SKA);
			}
			func = obj;
		}

		/// <summary>
		/// Dropping the tree stops progress without firing func or funcInt and without touching
		/// ActionGuard.
		/// </summary>
		public void removeAllActions()
		{
			if (Action_tree != null)
			{
				Action_tree.Clear();
				Action_tree = null;
			}
		}

		/// <summary>
		/// Removes entry addNum from the three parallel lists and decrements addNum on every later
		/// node so indices stay aligned. Example: removing index 2 of five nodes turns the addNum
		/// of the last two from 3 and 4 into 2 and 3. The sorting orders already given to their
		/// renderers are left as they were.
		/// </summary>
		public void removeFromParent()
		{
			int i = addNum;

			// Unity performs Destroy at the end of the frame, but the list entries are removed
			// right away, so the indices change immediately.
			GameObject.Destroy(SKSpriteKit.GmObject[i]);
			SKSpriteKit.GmObject.RemoveAt(i);
			SKSpriteKit.GmRnTbl.RemoveAt(i);
			for (int j = i + 1; j < SKSpriteKit.AnyObject.Count; j++)
			{
				SKSpriteKit.AnyObject[j].addNum--;
			}
			SKSpriteKit.AnyObject.RemoveAt(i);
		}

		/// <summary>
		/// Only sprite nodes can be hit; every other node type returns null. The box is centered on
		/// position with the full size and ignores anchorPoint, scale and rotation. Example:
		/// position (100,200) and size 40x20 give a box from (80,190) spanning 40 by 20.
		/// </summary>
		public SKNode nodeAtPoint(CGPoint location)
		{
			SKNode temp = null;
			if (name == "SKSpriteNode")
			{
				if (hidden == true) return temp;				// hideの時はタッチしない
				// CGPoint and CGSize are classes, so a node whose size was never set has null
				// here.
				if (position == null) return temp;				// 位置情報がないときはタッチしない
				if (size == null) return temp;					// サイズ情報がないときはタッチしない
				if (alpha == 0) return temp;					// Alpha=0の時はタッチしない

				float x = position.x - size.width / 2;
				float y = position.y - size.height / 2;
				int ret = Cmn.rect_check_wh(x, y,
					size.width,
					size.height,
					location.x, location.y);
				if (ret != 0)
				{
					return this;
				}
				return temp;
			}
			return temp;
		}
	}

	public class SKSpriteNode : SKNode
	{
		public SKSpriteNode()
		{
			name = "SKSpriteNode";
		}
		/// <summary>
		/// Copies the image name, size and texture. The SKTexture is shared by reference, while
		/// position, scale and alpha start from the field defaults.
		/// </summary>
		public SKSpriteNode(SKSpriteNode spr)
		{
			name = "SKSpriteNode";
			ImgName = spr.ImgName;
			size = spr.size;
			texture = spr.texture;
		}
		/// <summary>
		/// Loads the image, or takes it from the UIImage cache, builds a sprite with a centered
		/// pivot covering the whole texture, and sets size to the pixel size. The size-to-image
		/// factor in SK2GameObjectSet therefore starts at 1.
		/// </summary>
		public SKSpriteNode(string imageName)
		{
			name = "SKSpriteNode";
			ImgName = imageName;
			UIImage temp = new UIImage(imageName);
			texture = new SKTexture();
			Sprite sp = Cmn.Texture2Sprite(temp.CGImage.texture2D, new Rect(0, 0, temp.CGImage.texture2D.width, temp.CGImage.texture2D.height), 0.5f, 0.5f);
			texture.image = new CGImage(sp, temp.CGImage.texture2D.width, temp.CGImage.texture2D.height);
			size = new CGSize(temp.CGImage.texture2D.width, temp.CGImage.texture2D.height);	// UIImageのサイズと同じにする。			
			texture.image.texture2D = temp.CGImage.texture2D;
		}
		/// <summary>
		/// When the source texture carries a Texture2D, a new full-size sprite is cut from it.
		/// Otherwise the source's Sprite is reused with its width and height, which is the case for
		/// textures made by CGImageCreateWithImageInRect.
		/// </summary>
		public SKSpriteNode(SKTexture texture)
		{
			name = "SKSpriteNode";
			this.texture = new SKTexture();
			if (texture.image.texture2D != null)
			{
				Texture2D tex2d = texture.image.texture2D;
				Sprite sp = Cmn.Texture2Sprite(tex2d, new Rect(0, 0, tex2d.width, tex2d.height), 0.5f, 0.5f);
				this.texture.image = new CGImage(sp, tex2d.width, tex2d.height);
				size = new CGSize(tex2d.width, tex2d.height);	// UIImageのサイズと同じにする。			
				this.texture.image.texture2D = tex2d;
			}
			else
			{
				// CGImage(Sprite, ...) sets texture2D to null, so this copy has no Texture2D
				// either.
				this.texture.image = new CGImage(texture.image.sprite, texture.image.width, texture.image.height);
				size = new CGSize(texture.image.width, texture.image.height);	// UIImageのサイズと同じにする。			
			}
		}
		/// <summary>
		/// Draws a solid rectangle by stretching Unity's built-in white texture. The image keeps
		/// the white texture's pixel size while size holds the requested one, so SK2GameObjectSet
		/// scales by the ratio of the two. alpha comes from the color, and color_rect tells
		/// addChild to copy that alpha into the material.
		/// </summary>
		public SKSpriteNode(UIColor color, CGSize size)
		{
			name = "SKSpriteNode";
			texture = new SKTexture();
			texture.image = new CGImage();
			this.color = color;
			color_rect = color;
			alpha = color.alpha;
			this.size = new CGSize(size.width, size.height);
			texture.image.sprite = Cmn.Texture2Sprite(Texture2D.whiteTexture, new Rect(0, 0, Texture2D.whiteTexture.width, Texture2D.whiteTexture.height), 0.5f, 0.5f);
			texture.image.width = Texture2D.whiteTexture.width;
			texture.image.height = Texture2D.whiteTexture.height;
		}
		public static SKSpriteNode init(SKTexture texture)
		{

			return new SKSpriteNode(texture);
		}
	}

	public class SKShapeNode : SKNode
	{
		public float lineWidth;
		public UIColor strokeColor;	// strokeColor	//輪郭の色
		public UIColor fillColor;	//内部の色

		/// <summary>
		/// Converts a corner-based rect into a center position, because drawing and hit tests treat
		/// position as the middle. Example: rect (10,20,100,50) gives position (60,45) and size
		/// 100x50. The white texture is tinted later with fillColor, which addChild copies into
		/// color.
		/// </summary>
		public SKShapeNode(Rect rect)
		{
			name = "SKShapeNode";
			this.rect = new Rect();
			this.rect = rect;
			position = new CGPoint(this.rect.x + (this.rect.width / 2), this.rect.y + (this.rect.height / 2));
			texture = new SKTexture();
			texture.image = new CGImage();
			texture.image.sprite = Cmn.Texture2Sprite(Texture2D.whiteTexture, new Rect(0, 0, Texture2D.whiteTexture.width,  Texture2D.whiteTexture.height), 0.5f, 0.5f);
			size = new CGSize(this.rect.width, this.rect.height);
			texture.image.width = Texture2D.whiteTexture.width;
			texture.image.height = Texture2D.whiteTexture.height;
		}
	}

	public class SKLabelNode : SKNode
	{
		public UIColor fontColor;
		public string fontStyle = "Normal";

		public string fontName;
		public float fontSize;
		public string text;
		public string horizontalAlignmentMode = "SKLabelHorizontalAlignmentLeft";  // Center
		public string verticalAlignmentMode = "SKLabelVerticalAlignmentModeBaseline";  // Center

		// 領域幅を指定し、その幅に収まらない時は横に縮小する。
		public float textWidth = 6400;
		public SKLabelNode(string font)
		{
			name = "SKLabelNode";
			fontName = font;
		}
	}

	/// <summary>
	/// Polyline node. begin_info holds the points as flat x,y pairs and begin_cnt counts them, so
	/// point k sits at indices 2k and 2k+1.
	/// </summary>
	public class SKLineNode : SKNode
	{
		public List<float> begin_info;
		public int begin_cnt;

		public float lineWidth = 1;

		public SKLineNode()
		{
			name = "SKLineNode";
		}

		public SKLineNode(string imageName)
		{
			prSet(imageName);
		}

		public SKLineNode(string imageName, float Width, float alpha)
		{
			prSet(imageName);
			lineWidth = Width;
			this.alpha = alpha;
		}

		/// <summary>
		/// Starts a new list on every call. The line actions call it each frame and then rebuild
		/// the whole point list.
		/// </summary>
		public void beginPath()
		{
			begin_info = new List<float>();
			begin_cnt = 0;
		}

		/// <summary>
		/// moveTo and lineTo both append one point; there is no pen lift, so every point joins the
		/// previous one into a single line.
		/// </summary>
		public void moveTo(float x, float y)
		{
			begin_info.Add(x);
			begin_info.Add(y);
			begin_cnt++;
		}

		public void lineTo(float x, float y)
		{
			begin_info.Add(x);
			begin_info.Add(y);
			begin_cnt++;
		}

		/// <summary>
		/// Keeps the raw Texture2D and builds no Sprite, because SK2GameObjectSet hands texture2D
		/// to the line material. size takes the image's pixel size.
		/// </summary>
		private void prSet(string imageName)
		{
			name = "SKLineNode";
			ImgName = imageName;
			UIImage temp = new UIImage(imageName);
			texture = new SKTexture();
			texture.image = new CGImage(temp.CGImage.texture2D, temp.CGImage.texture2D.width, temp.CGImage.texture2D.height);
			size = new CGSize(temp.CGImage.texture2D.width, temp.CGImage.texture2D.height); // UIImageのサイズと同じにする。		
		}
	}

	/// <summary>
	/// Data-only action. ActName selects the branch in SKActionTreeChild, the public fields hold
	/// the parameters, and the M-prefixed fields plus Mflg and Mcnt hold run state. Mflg[0] becomes
	/// 1 when the action finishes and Mflg[1] once its start values are captured; in most branches
	/// Mcnt[0] holds the step count and Mcnt[1] the steps taken.
	/// </summary>
	public class SKAction
	{
		public string ActName = string.Empty;
		public float speed = 1;
		public string SeName = string.Empty;
		public bool waitForCompletion = true;

		/// <summary>
		/// The meaning of the four points depends on the action. Moves use position as the target,
		/// the Bezier moves put the start in position1 and controls in position2 and position3, and
		/// line actions keep the start in position with the end in position2, or in position1 for
		/// the cubic forms.
		/// </summary>
		public CGPoint position;  // 絶対座標
		public CGPoint position1; // 移動量
		public CGPoint position2; // ２次の位置、ベジエ曲線
		public CGPoint position3; // ３次の位置、ベジエ曲線
		public SKTexture texture;		// setTexture
		/// <summary>
		/// Number of entries copied from the texture or color table.
		/// </summary>
		public int tex; // テクスチャーの数
		public List<SKTexture> textures; // animateWithTextures
		public List<UIColor> colors; // animateWithColors
		public float xScale = 0;
		public float yScale = 0;
		public float zPosition = 0;
		public float xRotation = 0;
		public float yRotation = 0;
		public float zRotation = 0;
		public bool zRflg = false; // 角度が短い方で回転するかのフラグ
		public float rnd = 0;    //"moveToRND"	
		public float duration = 0;
		public float duration2 = 0; // 線文字出現アニメーション
		public float alpha = 0;        // fadeAlphaTo
		public float wait = 0;
		public int SeNum; // "playSoundFileNamed"
		//作業用
		public int[] Mflg = new int[4];
		/// <summary>
		/// Per-action counters. Common use: [0] total steps or seconds per frame, [1] steps or time
		/// elapsed, [2] a frame index, delay or start value, [3] a per-call increment.
		/// </summary>
		public float[] Mcnt = new float[4];
		public float MX = 0;
		public float MY = 0;
		public float MKX;	// 補正X
		public float MKY;	// 補正Y
		public float MLEN;	// 補正Len
		public float MXscale = 0;
		public float MYscale = 0;
		public float MXrotate = 0;
		public float MYrotate = 0;
		public float MZrotate = 0;
		public UIColor Mcolor;	// 作業用
		public float Malpha;	//変化量
		public float MFcnt;		// 作業用
		public float Mwait;	// 作業用
		public float Mspeed;	// 作業用
		/// <summary>
		/// rep[0] is the number of passes wanted and rep[1] the passes completed.
		/// </summary>
		public int[] rep = new int[4]; // "repeatAction"
		/// <summary>
		/// seq[0] is the child count, set by sequence, group and both repeat factories.
		/// </summary>
		public int[] seq = new int[4]; // "sequence"
		public int[] grp = new int[4]; // "group"
		/// <summary>
		/// Child actions for sequence, group and repeat. The factories store them by reference, and
		/// SKActionCopy copies them recursively when the action is run.
		/// </summary>
		public List<SKAction> seqAct;

		public SKAction()
		{

		}

		/// <summary>
		/// Shared by the move, scale, rotate and PSet factories. The argument order is x, y,
		/// xScale, yScale, rnd, zPosition, zRotation, alpha, duration, and each factory passes 0
		/// for the slots it does not use.
		/// </summary>
		public SKAction(float x, float y, float xs, float ys, float rnd, float z, float zr, float alpha, float sec)
		{
			position = new CGPoint(x, y);
			xScale = xs;
			yScale = ys;
			this.rnd = rnd;
			zPosition = z;
			zRotation = zr;
			this.alpha = alpha;
			this.duration = sec;
		}

		/// <summary>
		/// Used by the rotateToXYZ factories; position is an empty point so SKActionCopy has a
		/// non-null point to copy.
		/// </summary>
		public SKAction(float xs, float ys, float xr, float yr, float zr, float alpha, float sec)
		{
			position = new CGPoint();
			xScale = xs;
			yScale = ys;
			xRotation = xr;
			yRotation = yr;
			zRotation = zr;
			this.alpha = alpha;
			this.duration = sec;
		}

		/// <summary>
		/// Three-point form: the first point goes to both position and position1, the second to
		/// position2 and the third to position3. duration2 carries the tail delay of the LZ line
		/// actions.
		/// </summary>
		public SKAction(float x, float y, float x2, float y2, float x3, float y3, float xs, float ys, float xr, float z, float zr, float alpha, float sec, float sec2)
		{
			position = new CGPoint(x, y);
			position1 = new CGPoint(x, y);
			position2 = new CGPoint(x2, y2);
			position3 = new CGPoint(x3, y3);
			xScale = xs;
			yScale = ys;
			zPosition = z;
			zRotation = zr;
			this.alpha = alpha;
			this.duration = sec;
			this.duration2 = sec2;
		}

		/// <summary>
		/// Four-point form used by the cubic line actions: start, end, first control point and
		/// second control point go to position through position3 in that order.
		/// </summary>
		public SKAction(float x, float y, float x2, float y2, float x3, float y3, float x4, float y4, float xs, float ys, float xr, float z, float zr, float alpha, float sec, float sec2)
		{
			position = new CGPoint(x, y);
			position1 = new CGPoint(x2, y2);
			position2 = new CGPoint(x3, y3);
			position3 = new CGPoint(x4, y4);
			xScale = xs;
			yScale = ys;
			zPosition = z;
			zRotation = zr;
			this.alpha = alpha;
			this.duration = sec;
			this.duration2 = sec2;
		}

		/// <summary>
		/// Used by the circle factories: len goes to MLEN, the angle to MXrotate, and the axis
		/// factors to MKX and MKY.
		/// </summary>
		public SKAction(float len, float kx, float ky, float xs, float ys, float xr, float z, float zr, float alpha, float sec)
		{
			position = new CGPoint();
			position1 = new CGPoint();
			xScale = xs;
			yScale = ys;
			zPosition = z;
			zRotation = zr;
			this.alpha = alpha;
			this.duration = sec;
			this.MLEN = len;
			this.MXrotate = xr;
			this.MKX = kx;
			this.MKY = ky;
		}

		public static SKAction fadeAlphaTo(float alpha, float duration)
		{
			SKAction temp = new SKAction();
			temp.ActName = "fadeAlphaTo";
			temp.alpha = alpha;
			temp.duration = duration;
			return temp;
		}

		/// <summary>
		/// Puts the same scale into xScale and yScale through the nine-argument constructor.
		/// </summary>
		public static SKAction scaleTo(float scale, float duration)
		{
			SKAction temp = new SKAction(0, 0, scale, scale, 0, 0, 0, 0, duration);
			temp.ActName = "scaleTo";
			return temp;
		}

		/// <summary>
		/// yScale is left at 0 here, but the scaleXTo branch reads only xScale.
		/// </summary>
		public static SKAction scaleXTo(float Xscale, float duration)
		{
			SKAction temp = new SKAction(0, 0, Xscale, 0, 0, 0, 0, 0, duration);
			temp.ActName = "scaleXTo";
			return temp;
		}

		public static SKAction scaleYTo(float Yscale, float duration)
		{
			SKAction temp = new SKAction(0, 0, 0, Yscale, 0, 0, 0, 0, duration);
			temp.ActName = "scaleYTo";
			return temp;
		}

		public static SKAction moveTo(CGPoint point, float duration)
		{
			SKAction temp = new SKAction(point.x, point.y, 0, 0, 0, 0, 0, 0, duration);
			temp.ActName = "moveTo";
			return temp;
		}

		/// <summary>
		/// Same data as moveTo; the branch differs only in skipping the final snap.
		/// </summary>
		public static SKAction moveToAdd(CGPoint point, float duration)
		{
			SKAction temp = new SKAction(point.x, point.y, 0, 0, 0, 0, 0, 0, duration);
			temp.ActName = "moveToAdd";
			return temp;
		}

		public static SKAction moveToX(float px, float duration)
		{
			SKAction temp = new SKAction(px, 0, 0, 0, 0, 0, 0, 0, duration);
			temp.ActName = "moveToX";
			return temp;
		}

		public static SKAction moveToY(float py, float duration)
		{
			SKAction temp = new SKAction(0, py, 0, 0, 0, 0, 0, 0, duration);
			temp.ActName = "moveToY";
			return temp;
		}

		/// <summary>
		/// Reuses fields: the starting speed goes into duration, the starting counter sy into
		/// xScale and the limit max into yScale, and the moveToYdecS branch reads them back in that
		/// order.
		/// </summary>
		public static SKAction moveToYdecS(float py, float speed, float sy, float max)
		{
			SKAction temp = new SKAction(0, py, sy, max, 0, 0, 0, 0, speed);
			temp.ActName = "moveToYdecS";
			return temp;
		}

		/// <summary>
		/// The curve starts wherever the node is when the action begins; point is the end and
		/// pointBJ1 the control point.
		/// </summary>
		public static SKAction moveToBJ2(CGPoint point, CGPoint pointBJ1, float duration)
		{
			SKAction temp = new SKAction(point.x, point.y, pointBJ1.x, pointBJ1.y, 0, 0, 0, 0, 0, 0, 0, 0, duration, 0);
			temp.ActName = "moveToBJ2";
			return temp;
		}

		public static SKAction moveToBJ3(CGPoint point, CGPoint pointBJ1, CGPoint pointBJ2, float duration)
		{
			SKAction temp = new SKAction(point.x, point.y, pointBJ1.x, pointBJ1.y, pointBJ2.x, pointBJ2.y, 0, 0, 0, 0, 0, 0, duration, 0);
			temp.ActName = "moveToBJ3";
			return temp;
		}

		/// <summary>
		/// r is the starting angle in degrees, stored in MXrotate. The branch adds 360 divided by
		/// the step count on every step, so the node makes one full turn.
		/// </summary>
		public static SKAction moveToCL(float len, float r, float kx, float ky, float duration)
		{
			SKAction temp = new SKAction(len, kx, ky, 0, 0, r, 0, 0, 0, duration);
			temp.ActName = "moveToCL";
			return temp;
		}

		/// <summary>
		/// r is the total turn in degrees, stored in MXrotate and spread evenly over the steps.
		/// </summary>
		public static SKAction moveToLineCL(float r, float kx, float ky, float duration)
		{
			SKAction temp = new SKAction(0, kx, ky, 0, 0, r, 0, 0, 0, duration);
			temp.ActName = "moveToLineCL";
			return temp;
		}

		/// <summary>
		/// rnd is the full width of the random shake added around the straight path.
		/// </summary>
		public static SKAction moveToRND(CGPoint point, float rnd, float duration)
		{
			SKAction temp = new SKAction(point.x, point.y, 0, 0, rnd, 0, 0, 0, duration);
			temp.ActName = "moveToRND";
			return temp;
		}

		/// <summary>
		/// Xratio and Yratio go into xScale and yScale. A nonzero ratio keeps that axis in place
		/// and only shakes it, scaled by the ratio.
		/// </summary>
		public static SKAction moveToRNDF(CGPoint point, float Xratio, float Yratio, float rnd, float duration) // X、Y軸ごとに揺れの倍率を指定できる
		{
			SKAction temp = new SKAction(point.x, point.y, Xratio, Yratio, rnd, 0, 0, 0, duration);
			temp.ActName = "moveToRNDF";
			return temp;
		}

		public static SKAction lineTo(CGPoint pointS, CGPoint pointE, float duration)
		{
			SKAction temp = new SKAction(pointS.x, pointS.y, pointE.x, pointE.y, 0, 0, 0, 0, 0, 0, 0, 0, duration, 0);
			temp.ActName = "lineTo";
			return temp;
		}

		public static SKAction lineToBJ2(CGPoint pointS, CGPoint pointE, CGPoint pointBJ1, float duration)
		{
			SKAction temp = new SKAction(pointS.x, pointS.y, pointE.x, pointE.y, pointBJ1.x, pointBJ1.y, 0, 0, 0, 0, 0, 0, duration, 0);
			temp.ActName = "lineToBJ2";
			return temp;
		}

		public static SKAction lineToBJ3(CGPoint pointS, CGPoint pointE, CGPoint pointBJ1, CGPoint pointBJ2, float duration)
		{
			SKAction temp = new SKAction(pointS.x, pointS.y, pointE.x, pointE.y, pointBJ1.x, pointBJ1.y, pointBJ2.x, pointBJ2.y, 0, 0, 0, 0, 0, 0, duration, 0);
			temp.ActName = "lineToBJ3";
			return temp;
		}

		/// <summary>
		/// duration2 is how long the tail of the line waits at the start before following the head.
		/// </summary>
		public static SKAction lineToLZ(CGPoint pointS, CGPoint pointE, float duration, float duration2)
		{
			SKAction temp = new SKAction(pointS.x, pointS.y, pointE.x, pointE.y, 0, 0, 0, 0, 0, 0, 0, 0, duration, duration2);
			temp.ActName = "lineToLZ";
			return temp;
		}

		public static SKAction lineToBJ2LZ(CGPoint pointS, CGPoint pointE, CGPoint pointBJ1, float duration, float duration2)
		{
			SKAction temp = new SKAction(pointS.x, pointS.y, pointE.x, pointE.y, pointBJ1.x, pointBJ1.y, 0, 0, 0, 0, 0, 0, duration, duration2);
			temp.ActName = "lineToBJ2LZ";
			return temp;
		}

		public static SKAction lineToBJ3LZ(CGPoint pointS, CGPoint pointE, CGPoint pointBJ1, CGPoint pointBJ2, float duration, float duration2)
		{
			SKAction temp = new SKAction(pointS.x, pointS.y, pointE.x, pointE.y, pointBJ1.x, pointBJ1.y, pointBJ2.x, pointBJ2.y, 0, 0, 0, 0, 0, 0, duration, duration2);
			temp.ActName = "lineToBJ3LZ";
			return temp;
		}

		/// <summary>
		/// rotate is a change in radians, since SK2GameObjectSet converts zRotation with 180/M_PI.
		/// </summary>
		public static SKAction rotateByAngle(float rotate, float duration)
		{
			SKAction temp = new SKAction(0, 0, 0, 0, 0, 0, rotate, 0, duration);
			temp.ActName = "rotateByAngle";
			return temp;
		}

		/// <summary>
		/// With arc true, the branch turns the shorter way around the circle.
		/// </summary>
		public static SKAction rotateToAngle(float rotate, float duration, bool arc)
		{
			SKAction temp = new SKAction(0, 0, 0, 0, 0, 0, rotate, 0, duration);
			temp.ActName = "rotateToAngle";
			temp.zRflg = arc;
			return temp;
		}

		/// <summary>
		/// xr, yr and zr are added on every step rather than reached as targets, so the total turn
		/// is the value times the step count.
		/// </summary>
		public static SKAction rotateToXYZ(float xr, float yr, float zr, float duration)
		{
			SKAction temp = new SKAction(0, 0, xr, yr, zr, 0, duration);
			temp.ActName = "rotateToXYZ";
			return temp;
		}

		public static SKAction rotateToXYZ0(float xr, float yr, float zr, float duration)
		{
			SKAction temp = new SKAction(0, 0, xr, yr, zr, 0, duration);
			temp.ActName = "rotateToXYZ0";
			return temp;
		}

		public static SKAction setTexture(SKTexture texture)
		{
			SKAction temp = new SKAction();
			temp.ActName = "setTexture";
			temp.texture = texture;
			return temp;
		}

		/// <summary>
		/// Copies the table into a new list. duration is the time each texture is shown, not the
		/// total: texture k appears after duration times k+1 has passed.
		/// </summary>
		public static SKAction animateWithTextures(List<SKTexture> textureTBL, float duration)
		{
			SKAction temp = new SKAction();
			temp.ActName = "animateWithTextures";
			temp.tex = textureTBL.Count;
			temp.textures = new List<SKTexture>();
			for (int i = 0; i < textureTBL.Count; i++)
			{
				temp.textures.Add(textureTBL[i]);
			}
			temp.duration = duration;
			return temp;
		}

		public static SKAction animateWithTextures(SKTexture[] textureTBL, float duration)
		{
			SKAction temp = new SKAction();
			temp.ActName = "animateWithTextures";
			temp.tex = textureTBL.Length;
			temp.textures = new List<SKTexture>();
			for (int i = 0; i < textureTBL.Length; i++)
			{
				temp.textures.Add(textureTBL[i]);
			}
			temp.duration = duration;
			return temp;
		}

		/// <summary>
		/// duration is the time spent blending toward each color in the list.
		/// </summary>
		public static SKAction animateWithColors(UIColor[] colorTBL, float duration)
		{
			SKAction temp = new SKAction();
			temp.ActName = "animateWithColors";
			temp.tex = colorTBL.Length;
			temp.colors = new List<UIColor>();
			for (int i = 0; i < colorTBL.Length; i++)
			{
				temp.colors.Add(colorTBL[i]);
			}
			temp.duration = duration;
			return temp;
		}

		/// <summary>
		/// Wraps one color in a one-element list so the branch handles both forms alike.
		/// </summary>
		public static SKAction animateWithColors(UIColor colorTBL, float duration)
		{
			SKAction temp = new SKAction();
			temp.ActName = "animateWithColors";
			temp.tex = 1;
			temp.colors = new List<UIColor>();
			int ofs = 1;
			for (int i = 0; i < ofs; i++)
			{
				temp.colors.Add(colorTBL);
			}
			temp.duration = duration;
			return temp;
		}

		/// <summary>
		/// wait and duration get the same value; the branch reads duration.
		/// </summary>
		public static SKAction waitForDuration(float duration)
		{
			SKAction temp = new SKAction();
			temp.ActName = "waitForDuration";
			temp.wait = duration;
			temp.duration = duration;
			return temp;
		}

		/// <summary>
		/// The branch plays the sound and finishes on its first step.
		/// </summary>
		public static SKAction playSoundFileNamed(string SeName, int SeNum, bool waitForCompletion)
		{
			SKAction temp = new SKAction();
			temp.ActName = "playSoundFileNamed";
			temp.SeName = SeName;
			temp.SeNum = SeNum;
			temp.waitForCompletion = waitForCompletion;
			return temp;
		}

		/// <summary>
		/// Children are stored by reference; runAction's SKActionCopy copies them later, so every
		/// run has its own counters.
		/// </summary>
		public static SKAction sequence(List<SKAction> actionTBL)
		{
			SKAction temp = new SKAction();
			temp.ActName = "sequence";
			temp.seq[0] = actionTBL.Count;
			temp.seqAct = new List<SKAction>();
			for (int i = 0; i < actionTBL.Count; i++)
			{
				temp.seqAct.Add(actionTBL[i]);
			}
			return temp;
		}

		public static SKAction sequence(params SKAction[] actionTBL)
		{
			SKAction temp = new SKAction();
			temp.ActName = "sequence";
			temp.seq[0] = actionTBL.Length;
			temp.seqAct = new List<SKAction>();
			for (int i = 0; i < actionTBL.Length; i++)
			{
				temp.seqAct.Add(actionTBL[i]);
			}
			return temp;
		}

		/// <summary>
		/// Same storage as sequence; grp[0] is set to 1, while SKActionTreeChild selects the branch
		/// by ActName.
		/// </summary>
		public static SKAction group(List<SKAction> actionTBL)
		{
			SKAction temp = new SKAction();
			temp.ActName = "group";
			temp.grp[0] = 1;
			temp.seq[0] = actionTBL.Count;
			temp.seqAct = new List<SKAction>();
			for (int i = 0; i < actionTBL.Count; i++)
			{
				temp.seqAct.Add(actionTBL[i]);
			}
			return temp;
		}

		public static SKAction group(params SKAction[] actionTBL)
		{
			SKAction temp = new SKAction();
			temp.ActName = "group";
			temp.grp[0] = 1;
			temp.seq[0] = actionTBL.Length;
			temp.seqAct = new List<SKAction>();
			for (int i = 0; i < actionTBL.Length; i++)
			{
				temp.seqAct.Add(actionTBL[i]);
			}
			return temp;
		}

		/// <summary>
		/// The single action becomes the only child, so seq[0] is 1.
		/// </summary>
		public static SKAction repeatAction(SKAction action, int count)
		{
			SKAction temp = new SKAction();
			temp.ActName = "repeatAction";
			temp.rep[0] = count;
			temp.seq[0] = 1;
			temp.seqAct = new List<SKAction>();
			temp.seqAct.Add(action);
			return temp;
		}

		public static SKAction repeatAction(List<SKAction> actionTBL, int count)
		{
			SKAction temp = new SKAction();
			temp.ActName = "repeatAction";
			temp.rep[0] = count;
			temp.seq[0] = actionTBL.Count;
			temp.seqAct = new List<SKAction>();
			for (int i = 0; i < actionTBL.Count; i++)
			{
				temp.seqAct.Add(actionTBL[i]);
			}
			return temp;
		}

		public static SKAction repeatAction(SKAction[] actionTBL, int count)
		{
			SKAction temp = new SKAction();
			temp.ActName = "repeatAction";
			temp.rep[0] = count;
			temp.seq[0] = actionTBL.Length;
			temp.seqAct = new List<SKAction>();
			for (int i = 0; i < actionTBL.Length; i++)
			{
				temp.seqAct.Add(actionTBL[i]);
			}
			return temp;
		}

		/// <summary>
		/// Stored as a repeat with a count of 65536, so it ends after 65536 passes.
		/// </summary>
		public static SKAction repeatActionForever(SKAction action)
		{
			SKAction temp = new SKAction();
			temp.ActName = "repeatActionForever";
			temp.rep[0] = 65536;
			temp.seq[0] = 1;
			temp.seqAct = new List<SKAction>();
			temp.seqAct.Add(action);
			return temp;
		}

		/// <summary>
		/// Sets position, scale, depth, rotation and alpha in one step.
		/// </summary>
		public static SKAction PSet(CGPoint point, float xScale, float yScale, float rnd, float z, float zr, float alpha, float duration)
		{
			SKAction temp = new SKAction(point.x, point.y, xScale, yScale, rnd, z, zr, alpha, duration);
			temp.ActName = "PSet";
			return temp;
		}

		/// <summary>
		/// After duration the branch sets hidden to false, making the node visible.
		/// </summary>
		public static SKAction hiddenOnForDuration(float duration)
		{
			SKAction temp = new SKAction();
			temp.ActName = "hiddenOnForDuration";
			temp.duration = duration;
			return temp;
		}

		/// <summary>
		/// After duration the branch sets hidden to true.
		/// </summary>
		public static SKAction hiddenOffForDuration(float duration)
		{
			SKAction temp = new SKAction();
			temp.ActName = "hiddenOffForDuration";
			temp.duration = duration;
			return temp;
		}

		/// <summary>
		/// Finishes the node's whole tree: the branch flags the node and SKActionTree ends the tree
		/// on that pass.
		/// </summary>
		public static SKAction ActionAllEnd()  // アクションtree処理を終了を指示
		{
			SKAction temp = new SKAction();
			temp.ActName = "ActionAllEnd";
			return temp;
		}


	}




	//_____________________________________________________________

	public static void SKActionTree()
	{
		// Advances by one step every node whose tree is not null, whose ActionLevel equals
		// SKActionLevel and whose ActionStop is 0. Completion callbacks are gathered into these
		// local lists and invoked only after the node loop, so the loop has finished before any
		// callback can add nodes or start actions.
		List<System.Action> funcOBJ = new List<System.Action>();
		List<System.Action<int>> funcOBJInt = new List<System.Action<int>>();
		List<int> funcOBJInt2 = new List<int>();

		int end_flg = 0;
		for (int i = 0; i < SKSpriteKit.AnyObject.Count; i++)
		{
			if (SKSpriteKit.AnyObject[i].Action_tree != null)
			{
				if (SKSpriteKit.AnyObject[i].ActionLevel != SKActionLevel) continue;    // 現在のアクションレベル以外は何もしない
				if (SKSpriteKit.AnyObject[i].ActionStop != 0) continue;	// アクションがストップ設定の場合は何もしない
				// Every root gets one step per call, so roots run side by side.
				for (int j = 0; j < SKSpriteKit.AnyObject[i].Action_tree.Count; j++)
				{
					SKAction act = SKSpriteKit.AnyObject[i].Action_tree[j];
					end_flg = SKActionTreeChild(act, i);
				}

				// A tree is complete when every root has Mflg[0] set; one unfinished root keeps
				// the whole tree running.
				if (SKSpriteKit.AnyObject[i].ActionAllEnd == 0)
				{
					// ツリー内全部のMflgを調べて全部完了してたら終了
					end_flg = 1;
					for (int j = 0; j < SKSpriteKit.AnyObject[i].Action_tree.Count; j++)
					{
						if (SKSpriteKit.AnyObject[i].Action_tree[j].Mflg[0] == 0)
						{
							end_flg = 0;
							break;
						}
					}
				}
				else
				{
					// ActionAllEnd命令の場合は、直ぐここで終了させる。
					end_flg = 1;
					// Cleared so the node's next tree is judged by its roots again.
					SKSpriteKit.AnyObject[i].ActionAllEnd = 0;
				}

				// アクション完了時の処理
				if (end_flg == 1)
				{
					// The emptied list still passes the null check on later calls. With no roots
					// it counts as complete again, but func and funcInt are null by then, so
					// nothing fires a second time.
					SKSpriteKit.AnyObject[i].Action_tree.Clear();
					SKSpriteKit.AnyObject[i].ActionGuard = 0;
					// func is checked first; if both callbacks are set only func is queued now,
					// and funcInt remains for a later completion.
					if (SKSpriteKit.AnyObject[i].func != null && SKSpriteKit.AnyObject[i].funcFlg == 0)
					{
						funcOBJ.Add(SKSpriteKit.AnyObject[i].func);
						SKSpriteKit.AnyObject[i].func = null;
					}
					else if (SKSpriteKit.AnyObject[i].funcInt != null && SKSpriteKit.AnyObject[i].funcFlg == 0)
					{
						funcOBJInt.Add(SKSpriteKit.AnyObject[i].funcInt);
						funcOBJInt2.Add(SKSpriteKit.AnyObject[i].funcP);
						SKSpriteKit.AnyObject[i].funcInt = null;
					}
				}
			}
		}

		// 終了時に指定されたファンクションをここでまとめて動かす。
		for (int i = 0; i < funcOBJ.Count; i++)
		{
			// Plain callbacks run before the int callbacks, each group in node order.
			funcOBJ[i].Invoke();
		}

		for (int i = 0; i < funcOBJInt.Count; i++)
		{
			funcOBJInt[i].Invoke(funcOBJInt2[i]);
		}

		funcOBJ.Clear();
		funcOBJInt.Clear();
		funcOBJInt2.Clear();
	}


	/// <summary>
	/// Runs one step of act on AnyObject[i], dispatching on ActName. Most timed branches share a
	/// pattern: on the first step compute Mcnt[0] = (int)(tm × duration), at least 1, and a
	/// per-step change; add that change each call; when Mcnt[1] reaches Mcnt[0], snap to the exact
	/// target and set Mflg[0]. Returns 1 only on the call that finishes act, and 0 for a finished
	/// action or an unknown name.
	/// </summary>
	public static int SKActionTreeChild(SKAction act, int i)
	{
		float tm;
		int i2;
		float yr;
		int end;
		float r;

		end = 0;
		// Always 0 in this method; it is subtracted from the step index before the index becomes a
		// curve parameter.
		float d_wa = 0;

		// Main.set_time_num acts as calls per unit of duration. Example: if it were 60, a duration
		// of 0.5 would give 30 steps.
		tm = Main.set_time_num;

		// fadeAlphaTo フェード処理
		if (act.ActName == "fadeAlphaTo")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					// The cast truncates: duration 0.25 with tm 30 gives 7 steps, not 7.5.
					act.Mcnt[0] = (int)(tm * act.duration);
					// A zero or very short duration would give 0 steps; forcing 1 keeps the
					// division below finite and finishes the change in one step.
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					// The change is measured from the node's alpha when the action starts, not
					// when it was built. Example: from 1.0 to 0.0 over 4 steps gives -0.25 per
					// step.
					act.Malpha = (act.alpha - SKSpriteKit.AnyObject[i].alpha) / act.Mcnt[0];
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].alpha += act.Malpha;
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					// Snapping to the target removes the drift that repeated float additions
					// leave.
					SKSpriteKit.AnyObject[i].alpha = act.alpha;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		// scaleTo（大きさを指定秒で変化させる）
		else if (act.ActName == "scaleTo")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					// Both axes use the node's current scale as the start. Example: from 1 to 2
					// over 10 steps adds 0.1 per step.
					act.MXscale = (act.xScale - SKSpriteKit.AnyObject[i].xScale) / act.Mcnt[0];
					act.MYscale = (act.yScale - SKSpriteKit.AnyObject[i].yScale) / act.Mcnt[0];
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].xScale += act.MXscale;
				SKSpriteKit.AnyObject[i].yScale += act.MYscale;
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].xScale = act.xScale;
					SKSpriteKit.AnyObject[i].yScale = act.yScale;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "scaleXTo")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.MXscale = (act.xScale - SKSpriteKit.AnyObject[i].xScale) / act.Mcnt[0];
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].xScale += act.MXscale;
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].xScale = act.xScale;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "scaleYTo")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.MYscale = (act.yScale - SKSpriteKit.AnyObject[i].yScale) / act.Mcnt[0];
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].yScale += act.MYscale;
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].yScale = act.yScale;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		// ポジション指定ｘ、ｙを指定秒で変化
		else if (act.ActName == "moveTo")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					// Example: from (0,0) to (100,50) over 10 steps adds (10,5) on each step.
					act.MX = ((act.position.x - SKSpriteKit.AnyObject[i].position.x) / act.Mcnt[0]);
					act.MY = ((act.position.y - SKSpriteKit.AnyObject[i].position.y) / act.Mcnt[0]);
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].position.x += act.MX;
				SKSpriteKit.AnyObject[i].position.y += act.MY;
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].position.x = act.position.x;
					SKSpriteKit.AnyObject[i].position.y = act.position.y;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToAdd")   // 最後に目標位置へ合わせず、移動量の加算だけで動かす。
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.MX = ((act.position.x - SKSpriteKit.AnyObject[i].position.x) / act.Mcnt[0]);
					act.MY = ((act.position.y - SKSpriteKit.AnyObject[i].position.y) / act.Mcnt[0]);
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].position.x += act.MX;
				SKSpriteKit.AnyObject[i].position.y += act.MY;
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					// No snap here, so any float drift from the additions stays in the final
					// position.
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToX")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.MX = (act.position.x - SKSpriteKit.AnyObject[i].position.x) / act.Mcnt[0];
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].position.x += act.MX;
				act.Mcnt[1]++;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].position.x = act.position.x;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToY")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.MY = (act.position.y - SKSpriteKit.AnyObject[i].position.y) / act.Mcnt[0];
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].position.y += act.MY;
				act.Mcnt[1]++;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].position.y = act.position.y;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToYdecS")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					// No step count is used. MY holds the current speed, Mcnt[0] the upper limit
					// and Mcnt[1] the running counter that starts at sy.
					act.MY = act.duration;
					act.Mcnt[0] = act.yScale;	// yScaleがmax、xScaleが開始位置。
					act.Mcnt[1] = act.xScale;

					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].position.y += act.MY;
				act.Mcnt[1] += act.MY;
				// The speed decays by 2% per step: 10, 9.8, 9.604 and so on.
				act.MY *= 0.98f;

				int flg_ok = 0;
				// If the counter drops to 0 or below, the node is moved back by the amount it went
				// under zero.
				if (act.Mcnt[1] <= 0)
				{
					SKSpriteKit.AnyObject[i].position.y = SKSpriteKit.AnyObject[i].position.y - act.Mcnt[1];
					flg_ok = 1;
				}
				else if (act.Mcnt[0] < act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].position.y = SKSpriteKit.AnyObject[i].position.y - (act.Mcnt[1] - act.Mcnt[0]);
					flg_ok = 1;
				}

				// Ends on a clamp or once speed squared is under 0.1, that is a speed below about
				// 0.316. Example: a starting speed of 10 decays under that after about 171 steps.
				if (flg_ok == 1 || act.MY * act.MY < 0.1f)
				{
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToBJ2")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					// The start is taken from the node on the first step into position1, so the
					// curve runs from wherever the node is to position, bending toward position2.
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.position1.x = SKSpriteKit.AnyObject[i].position.x;
					act.position1.y = SKSpriteKit.AnyObject[i].position.y;
					act.Mflg[1] = 1;
				}
				// r goes 0, 1/n, 2/n and so on up to (n-1)/n; the end point at r = 1 is set by the
				// snap below.
				r = ((act.Mcnt[1] - d_wa) * (1 / act.Mcnt[0]));
				float[] p = get_bj_point2(r, act.position1.x, act.position1.y, act.position2.x, act.position2.y, act.position.x, act.position.y);

				SKSpriteKit.AnyObject[i].position.x = p[0];
				SKSpriteKit.AnyObject[i].position.y = p[1];

				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].position.x = act.position.x;
					SKSpriteKit.AnyObject[i].position.y = act.position.y;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToBJ3")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.position1.x = SKSpriteKit.AnyObject[i].position.x;
					act.position1.y = SKSpriteKit.AnyObject[i].position.y;
					act.Mflg[1] = 1;
				}
				// Same as the quadratic move with two control points: the curve runs from the
				// node's start through position2 and position3 toward position.
				r = ((act.Mcnt[1] - d_wa) * (1.0f / act.Mcnt[0]));
				float[] p = get_bj_point3(r, act.position1.x, act.position1.y, act.position2.x, act.position2.y, act.position3.x, act.position3.y, act.position.x, act.position.y);

				SKSpriteKit.AnyObject[i].position.x = p[0];
				SKSpriteKit.AnyObject[i].position.y = p[1];

				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].position.x = act.position.x;
					SKSpriteKit.AnyObject[i].position.y = act.position.y;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToCL")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					// The node's position at the start becomes the center, and the node is placed
					// on an ellipse of radius MLEN scaled by MKX and MKY around it.
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.position1.x = SKSpriteKit.AnyObject[i].position.x;
					act.position1.y = SKSpriteKit.AnyObject[i].position.y;
					// One full turn spread over the steps. Example: 36 steps give 10 degrees per
					// step, ending 360 degrees past the start angle.
					act.MYrotate = 360 / act.Mcnt[0];
					act.Mflg[1] = 1;
				}
				act.MXrotate += act.MYrotate;
				float[] p = get_cl_point(act.MLEN, act.MXrotate, act.MKX, act.MKY);

				SKSpriteKit.AnyObject[i].position.x = act.position1.x + p[0];
				SKSpriteKit.AnyObject[i].position.y = act.position1.y + p[1];

				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					// At the end the node is returned to the center, not left on the circle.
					SKSpriteKit.AnyObject[i].position.x = act.position1.x;
					SKSpriteKit.AnyObject[i].position.y = act.position1.y;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToLineCL")
		{
			if (act.Mflg[0] == 0)
			{
				// Only line nodes are rotated, and the first stored point is the pivot.
				if (SKSpriteKit.AnyObject[i].name == "SKLineNode")
				{
					SKLineNode lineNode;
					lineNode = (SKLineNode)SKSpriteKit.AnyObject[i];

					if (act.Mflg[1] == 0)
					{
						act.Mcnt[0] = (int)(tm * act.duration);
						if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
						act.position1.x = lineNode.begin_info[0];
						act.position1.y = lineNode.begin_info[1];

						// MXrotate holds the total degrees; dividing gives the turn applied on
						// each step.
						act.MYrotate = act.MXrotate / act.Mcnt[0];

						act.Mflg[1] = 1;
					}

					// Starts at point 1 so the pivot stays put. Each point is turned by the
					// per-step angle around the pivot and its offset multiplied by MKX and MKY, so
					// factors other than 1 compound on every step.
					for (i2 = 1; i2 < lineNode.begin_cnt; i2++)
					{
						float[] p = get_cl_point2(act.position1.x, act.position1.y,
							lineNode.begin_info[i2 * 2], lineNode.begin_info[i2 * 2 + 1],
							act.MYrotate, act.MKX, act.MKY);
						lineNode.begin_info[i2 * 2] = act.position1.x + p[0];
						lineNode.begin_info[i2 * 2 + 1] = act.position1.y + p[1];
					}

					act.Mcnt[1] += 1;
					if (act.Mcnt[0] <= act.Mcnt[1])
					{
						act.Mcnt[1] = 0;
						act.Mflg[0] = 1;
						end = 1;
					}
				}
				else
				{
					act.Mcnt[1] = 0;	// 線ノード以外では何もせず直ぐに終了する
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToRND")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					// The straight path is tracked in position1 apart from the drawn position, so
					// the shake does not accumulate. Each step adds an offset in [-rnd/2, rnd/2)
					// per axis; example rnd 10 gives -5 up to just under 5.
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.MX = ((act.position.x - SKSpriteKit.AnyObject[i].position.x) / act.Mcnt[0]);
					act.MY = ((act.position.y - SKSpriteKit.AnyObject[i].position.y) / act.Mcnt[0]);
					act.position1 = new CGPoint(SKSpriteKit.AnyObject[i].position.x, SKSpriteKit.AnyObject[i].position.y);
					act.Mflg[1] = 1;
				}
				act.position1.x += act.MX;
				act.position1.y += act.MY;
				SKSpriteKit.AnyObject[i].position.x = act.position1.x + (SKSpriteKit.random(act.rnd) - (act.rnd / 2));
				SKSpriteKit.AnyObject[i].position.y = act.position1.y + (SKSpriteKit.random(act.rnd) - (act.rnd / 2));
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].position.x = act.position.x;
					SKSpriteKit.AnyObject[i].position.y = act.position.y;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "moveToRNDF")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.MX = ((act.position.x - SKSpriteKit.AnyObject[i].position.x) / act.Mcnt[0]);
					act.MY = ((act.position.y - SKSpriteKit.AnyObject[i].position.y) / act.Mcnt[0]);
					act.position1 = new CGPoint(SKSpriteKit.AnyObject[i].position.x, SKSpriteKit.AnyObject[i].position.y);
					act.Mflg[1] = 1;
				}
				if (act.xScale == 0)
				{
					act.position1.x += act.MX;
				}
				else
				{
					// x倍率指定がある場合は移動させない。
					act.position1.x = SKSpriteKit.AnyObject[i].position.x;
				}
				if (act.yScale == 0)
				{
					act.position1.y += act.MY;
				}
				else
				{
					// y倍率指定がある場合は移動させない。
					act.position1.y = SKSpriteKit.AnyObject[i].position.y;
				}
				// The offset is multiplied by the ratio, so an axis with ratio 0 moves along the
				// straight path with no shake.
				SKSpriteKit.AnyObject[i].position.x = act.position1.x + (SKSpriteKit.random(act.rnd) - (act.rnd / 2)) * act.xScale;
				SKSpriteKit.AnyObject[i].position.y = act.position1.y + (SKSpriteKit.random(act.rnd) - (act.rnd / 2)) * act.yScale;

				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					// Only axes with ratio 0 snap to the target; the others stay where the last
					// shake put them.
					if (act.xScale == 0)
					{
						SKSpriteKit.AnyObject[i].position.x = act.position.x;
					}
					if (act.yScale == 0)
					{
						SKSpriteKit.AnyObject[i].position.y = act.position.y;
					}
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "lineTo")
		{
			// Draws a growing segment from position toward position2. Each step rebuilds the line
			// with two points, the start and the point at r = step/n. The node is cast to
			// SKLineNode, so any other node type throws InvalidCastException here.
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.Mflg[1] = 1;
				}

				SKLineNode lineNode;

				lineNode = (SKLineNode)SKSpriteKit.AnyObject[i];
				lineNode.beginPath();
				lineNode.moveTo(act.position.x, act.position.y);
				int temp = (int)act.Mcnt[1];
				r = (((float)temp - d_wa) * (1 / act.Mcnt[0]));
				float[] p = get_bj_point1(r, act.position.x, act.position.y, act.position2.x, act.position2.y);
				lineNode.moveTo(p[0], p[1]);

				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "lineToBJ2")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.Mflg[1] = 1;
				}
				SKLineNode lineNode;
				lineNode = (SKLineNode)SKSpriteKit.AnyObject[i];
				lineNode.beginPath();
				// Redraws the curve from r = 0 up to the current step on every call, so the line
				// gains one point per step. Example: on the call where Mcnt[1] is 3 it holds 4
				// points, at r = 0, 1/n, 2/n and 3/n. The order passed is start, control point
				// position3, end position2.
				for (i2 = 0; i2 <= act.Mcnt[1]; i2++)
				{
					r = (((float)i2 - d_wa) * (1 / act.Mcnt[0]));
					float[] p = get_bj_point2(r, act.position.x, act.position.y, act.position3.x, act.position3.y, act.position2.x, act.position2.y);
					lineNode.moveTo(p[0], p[1]);
				}

				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "lineToBJ3")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.Mflg[1] = 1;
				}

				SKLineNode lineNode;
				lineNode = (SKLineNode)SKSpriteKit.AnyObject[i];
				lineNode.beginPath();
				// The cubic form passes start, control points position2 and position3, then the
				// end stored in position1.
				for (i2 = 0; i2 <= act.Mcnt[1]; i2++)
				{
					yr = (((float)i2 - d_wa) * (1 / act.Mcnt[0]));
					float[] p = get_bj_point3(yr,
							act.position.x, act.position.y,
							act.position2.x, act.position2.y,
							act.position3.x, act.position3.y,
							act.position1.x, act.position1.y);
					lineNode.moveTo(p[0], p[1]);
				}

				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "lineToLZ")
		{
			// Animates a segment whose head moves from start to end over Mcnt[0] steps while its
			// tail waits Mcnt[2] steps (duration2) at the start and then follows at the same rate,
			// counted in Mcnt[3]. The action lasts Mcnt[0]+Mcnt[2] steps. Example: 10 steps with a
			// delay of 5: the tail leaves on step 5, the head reaches the end on step 10, and the
			// tail is at 9/10 on the last step.
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					act.Mcnt[2] = (int)(tm * act.duration2);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.Mflg[1] = 1;
				}
				SKLineNode lineNode;
				lineNode = (SKLineNode)SKSpriteKit.AnyObject[i];
				lineNode.beginPath();

				//_____________________________________________________________
				// 始点側：待ち時間の間は始点に留まり、その後終点へ向けて追いかける
				if (act.Mcnt[1] < act.Mcnt[2])
				{
					lineNode.moveTo(act.position.x, act.position.y);
				}
				else
				{
					i2 = (int)act.Mcnt[3];
					r = (((float)i2 - d_wa) * (1 / act.Mcnt[0]));
					float[] p = get_bj_point1(r, act.position.x, act.position.y, act.position2.x, act.position2.y);
					lineNode.moveTo(p[0], p[1]);
					act.Mcnt[3] = act.Mcnt[3] + 1;
				}
				//_____________________________________________________________

				i2 = (int)act.Mcnt[1];
				r = (((float)i2 - d_wa) * (1 / act.Mcnt[0]));

				// Once the head passes r = 1 it stays on the end point while the tail keeps
				// following.
				if (r <= 1.0f)
				{
					float[] temp = get_bj_point1(r, act.position.x, act.position.y, act.position2.x, act.position2.y);
					lineNode.moveTo(temp[0], temp[1]);
				}
				else
				{
					lineNode.moveTo(act.position2.x, act.position2.y);
				}


				act.Mcnt[1] += 1;
				if ((act.Mcnt[0] + act.Mcnt[2]) <= act.Mcnt[1])
				{
					act.Mcnt[1] = 0;
					act.Mcnt[2] = 0;
					act.Mcnt[3] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "lineToBJ2LZ")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					act.Mcnt[2] = (int)(tm * act.duration2);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.Mflg[1] = 1;
				}
				SKLineNode lineNode;
				lineNode = (SKLineNode)SKSpriteKit.AnyObject[i];
				lineNode.beginPath();
				// Same head and tail timing as lineToLZ, but the whole curve between them is
				// drawn. While the tail waits, sampling starts at index 0; afterwards at Mcnt[3],
				// which moves up one per step.
				if (act.Mcnt[1] < act.Mcnt[2])
				{
					i2 = 0;
				}
				else
				{
					i2 = (int)act.Mcnt[3];
					act.Mcnt[3] = act.Mcnt[3] + 1;
				}

				for (; i2 <= act.Mcnt[1]; i2++)
				{
					r = (((float)i2 - d_wa) * (1 / act.Mcnt[0]));

					// Samples beyond r = 1 all land on the end point, so the drawn curve collapses
					// there as the tail catches up.
					if (r <= 1.0f)
					{
						float[] p = get_bj_point2(r, act.position.x, act.position.y, act.position3.x, act.position3.y, act.position2.x, act.position2.y);
						lineNode.moveTo(p[0], p[1]);
					}
					else
					{
						lineNode.moveTo(act.position2.x, act.position2.y);
					}
				}

				act.Mcnt[1] += 1;
				if ((act.Mcnt[0] + act.Mcnt[2]) <= act.Mcnt[1])
				{
					act.Mcnt[1] = 0;
					act.Mcnt[2] = 0;
					act.Mcnt[3] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "lineToBJ3LZ")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					act.Mcnt[2] = (int)(tm * act.duration2);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.Mflg[1] = 1;
				}
				SKLineNode lineNode;
				lineNode = (SKLineNode)SKSpriteKit.AnyObject[i];
				lineNode.beginPath();

				// Cubic form of the same trailing line, with the end in position1 and control
				// points in position2 and position3.
				if (act.Mcnt[1] < act.Mcnt[2])
				{
					i2 = 0;
				}
				else
				{
					i2 = (int)act.Mcnt[3];
					act.Mcnt[3] = act.Mcnt[3] + 1;
				}

				for (; i2 <= act.Mcnt[1]; i2++)
				{
					yr = (((float)i2 - d_wa) * (1 / act.Mcnt[0]));

					if (yr <= 1.0f)
					{
						float[] yp = get_bj_point3(yr, act.position.x, act.position.y, act.position2.x, act.position2.y, act.position3.x, act.position3.y, act.position1.x, act.position1.y);
						lineNode.moveTo(yp[0], yp[1]);
					}
					else
					{
						lineNode.moveTo(act.position1.x, act.position1.y);
					}
				}

				act.Mcnt[1] += 1;
				if ((act.Mcnt[0] + act.Mcnt[2]) <= act.Mcnt[1])
				{
					act.Mcnt[1] = 0;
					act.Mcnt[2] = 0;
					act.Mcnt[3] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "rotateByAngle")
		{
			// Relative turn. The start angle is saved in Mcnt[2] so the final snap sets start +
			// zRotation. Example: start 0.5 and a turn of 1.0 end at 1.5.
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.MZrotate = (act.zRotation / act.Mcnt[0]);
					act.Mcnt[2] = SKSpriteKit.AnyObject[i].zRotation;	// 開始角度
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].zRotation += act.MZrotate;
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].zRotation = act.Mcnt[2] + act.zRotation;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "rotateToAngle")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					// With zRflg the difference is wrapped into [-π, π] so the node turns the
					// short way. Example: from 0.1 to 6.0 the raw difference 5.9 exceeds π, so 5.9
					// − 2π ≈ −0.383 is used and the node turns backwards; the final snap still
					// sets zRotation to 6.0.
					if (act.zRflg == true)
					{
						float a = (act.zRotation - SKSpriteKit.AnyObject[i].zRotation);
						if (a < -M_PI)
						{
							act.MZrotate = (a + 2 * M_PI) / act.Mcnt[0];
						}
						else if (M_PI < a)
						{
							act.MZrotate = (a - 2 * M_PI) / act.Mcnt[0];
						}
						else
						{
							act.MZrotate = a / act.Mcnt[0];
						}
					}
					else
					{
						act.MZrotate = (act.zRotation - SKSpriteKit.AnyObject[i].zRotation) / act.Mcnt[0];
					}

					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].zRotation += act.MZrotate;
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].zRotation = act.zRotation;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		// 現在の角度に毎フレーム加算する。
		else if (act.ActName == "rotateToXYZ")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.Mflg[1] = 1;
				}
				// The raw values are added on each step with no division, and nothing is snapped
				// at the end.
				SKSpriteKit.AnyObject[i].xRotation += act.xRotation;
				SKSpriteKit.AnyObject[i].yRotation += act.yRotation;
				SKSpriteKit.AnyObject[i].zRotation += act.zRotation;
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		// 現在の角度に毎フレーム加算する。		
		// 角度が３６０度又は－３６０度(±2π)に達したとき値を０にする
		else if (act.ActName == "rotateToXYZ0")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = (int)(tm * act.duration);
					if (act.Mcnt[0] <= 0) act.Mcnt[0] = 1;
					act.Mflg[1] = 1;
				}
				SKSpriteKit.AnyObject[i].xRotation += act.xRotation;
				SKSpriteKit.AnyObject[i].yRotation += act.yRotation;
				SKSpriteKit.AnyObject[i].zRotation += act.zRotation;
				// Once an axis passes a full turn in its direction of travel, the node's angle on
				// that axis is reset to 0 and the action's value for that axis is zeroed, so that
				// axis stops turning for the rest of the action.
				if (0 <= act.xRotation)
				{
					if (2 * M_PI <= SKSpriteKit.AnyObject[i].xRotation)
					{
						SKSpriteKit.AnyObject[i].xRotation = 0;
						act.xRotation = 0;
					}
				}
				else
				{
					if (SKSpriteKit.AnyObject[i].xRotation <= -2 * M_PI)
					{
						SKSpriteKit.AnyObject[i].xRotation = 0;
						act.xRotation = 0;
					}
				}
				if (0 <= act.yRotation)
				{
					if (2 * M_PI <= SKSpriteKit.AnyObject[i].yRotation)
					{
						SKSpriteKit.AnyObject[i].yRotation = 0;
						act.yRotation = 0;
					}
				}
				else
				{
					if (SKSpriteKit.AnyObject[i].yRotation <= -2 * M_PI)
					{
						SKSpriteKit.AnyObject[i].yRotation = 0;
						act.yRotation = 0;
					}
				}
				if (0 <= act.zRotation)
				{
					if (2 * M_PI <= SKSpriteKit.AnyObject[i].zRotation)
					{
						SKSpriteKit.AnyObject[i].zRotation = 0;
						act.zRotation = 0;
					}
				}
				else
				{
					if (SKSpriteKit.AnyObject[i].zRotation <= -2 * M_PI)
					{
						SKSpriteKit.AnyObject[i].zRotation = 0;
						act.zRotation = 0;
					}
				}
				act.Mcnt[1] += 1;
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "setTexture")
		{
			if (act.Mflg[0] == 0)
			{
				// The SKTexture is assigned by reference, and the action finishes on the same
				// step.
				SKSpriteKit.AnyObject[i].texture = act.texture;
				act.Mcnt[1] = 0;
				act.Mflg[0] = 1;
				end = 1;
			}
		}
		else if (act.ActName == "animateWithTextures")
		{
			// Time-based rather than step-based: Mcnt[3] = 1/tm is added to the elapsed time in
			// Mcnt[1] on each call, and Mcnt[2] indexes the next texture. Texture k is shown once
			// the elapsed time exceeds duration × (k+1), so the node keeps its old texture during
			// the first slot.
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = act.duration;
					act.Mcnt[3] = 1f / tm;
					act.Mflg[1] = 1;
				}
				act.Mcnt[1] += act.Mcnt[3];
				i2 = act.textures.Count;
				yr = act.Mcnt[0] * (act.Mcnt[2] + 1);
				if (yr < act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].texture = act.textures[(int)act.Mcnt[2]];
					act.Mcnt[2]++;
					//添え字をテクスチャーの配列番号内に入れる。
					if (i2 <= act.Mcnt[2])
					{
						act.Mcnt[2] = i2 - 1;
					}
				}
				// The action ends when elapsed time reaches duration times the texture count,
				// showing the last texture. Example: 3 textures at 0.1 each end after 0.3.
				if (act.Mcnt[0] * i2 <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].texture = act.textures[i2 - 1];
					act.Mcnt[1] = 0;
					act.Mcnt[2] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "animateWithColors")
		{
			// Blends linearly toward each color in turn. The per-call change is the color
			// difference divided by duration/Mcnt[3], the number of calls in one slot. Example:
			// red to blue with duration 0.5 and tm 60 gives 30 calls, red −1/30 and blue +1/30 per
			// call. Only red, green and blue are blended; alpha changes only when the node is
			// snapped to a list color.
			if (act.Mflg[0] == 0)
			{
				float red;
				float green;
				float blue;
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = act.duration;
					act.Mcnt[3] = 1f / tm;
					act.Mflg[1] = 1;
					red = (act.colors[(int)act.Mcnt[2]].red - SKSpriteKit.AnyObject[i].color.red) / (act.Mcnt[0] / act.Mcnt[3]);
					green = (act.colors[(int)act.Mcnt[2]].green - SKSpriteKit.AnyObject[i].color.green) / (act.Mcnt[0] / act.Mcnt[3]);
					blue = (act.colors[(int)act.Mcnt[2]].blue - SKSpriteKit.AnyObject[i].color.blue) / (act.Mcnt[0] / act.Mcnt[3]);
					act.Mcolor = new UIColor(red, green, blue, SKSpriteKit.AnyObject[i].color.alpha);
				}
				red = SKSpriteKit.AnyObject[i].color.red + act.Mcolor.red;
				green = SKSpriteKit.AnyObject[i].color.green + act.Mcolor.green;
				blue = SKSpriteKit.AnyObject[i].color.blue + act.Mcolor.blue;

				SKSpriteKit.AnyObject[i].color = new UIColor(red, green, blue, SKSpriteKit.AnyObject[i].color.alpha);

				act.Mcnt[1] += act.Mcnt[3];
				i2 = act.colors.Count;
				yr = act.Mcnt[0] * (act.Mcnt[2] + 1);
				// When a slot ends the node snaps to that slot's color and the step toward the
				// next color is recomputed from there.
				if (yr < act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].color = act.colors[(int)act.Mcnt[2]];
					act.Mcnt[2]++;
					if (i2 <= act.Mcnt[2])
					{
						act.Mcnt[2] = i2 - 1;
					}
					red = (act.colors[(int)act.Mcnt[2]].red - SKSpriteKit.AnyObject[i].color.red) / (act.Mcnt[0] / act.Mcnt[3]);
					green = (act.colors[(int)act.Mcnt[2]].green - SKSpriteKit.AnyObject[i].color.green) / (act.Mcnt[0] / act.Mcnt[3]);
					blue = (act.colors[(int)act.Mcnt[2]].blue - SKSpriteKit.AnyObject[i].color.blue) / (act.Mcnt[0] / act.Mcnt[3]);
					act.Mcolor = new UIColor(red, green, blue, SKSpriteKit.AnyObject[i].color.alpha);
				}
				if (act.Mcnt[0] * i2 <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].color = act.colors[i2 - 1];
					act.Mcnt[1] = 0;
					act.Mcnt[2] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "waitForDuration")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					// Elapsed time grows by 1/tm per call. Example: duration 1 with tm 60 ends
					// after about 60 calls.
					act.Mcnt[0] = act.duration;
					act.Mcnt[3] = 1 / tm;
					act.Mflg[1] = 1;
				}
				act.Mcnt[1] += act.Mcnt[3];
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "playSoundFileNamed")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					// pathForResource picks the BGM or SE folder by the name's prefix.
					string path = SKSpriteKit.pathForResource(act.SeName, "mp3");
					// Constructing the player loads the clip. SeNum is offset by Cmn.Sound_SE_Add,
					// so for a non-negative SeNum AVAudioPlayer.play takes its sound-effect path.
					SKSpriteKit.AVAudioPlayer myAudio = new SKSpriteKit.AVAudioPlayer(path, "mp3", act.SeNum + Cmn.Sound_SE_Add);
					myAudio.play(act.SeNum + Cmn.Sound_SE_Add);

					act.Mcnt[0] = 1;
					act.Mflg[1] = 1;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "sequence")
		{
			// Scans children from the front, counts finished ones in Mcnt[1], steps only the first
			// unfinished child and stops. A child that finishes on one call is counted on the
			// next, so the sequence ends one call after its last child. With no children the loop
			// never runs and Mflg[0] is never set.
			if (act.Mflg[0] == 0)
			{
				act.Mcnt[1] = 0;
				for (i2 = 0; i2 < act.seq[0]; i2++)
				{
					if (act.Mflg[1] == 0)
					{
						// Mcnt[0] is the child count, set once on the first call.
						act.Mcnt[0] = act.seq[0];
						act.Mflg[1] = 1;
					}
					if (act.seqAct[i2].Mflg[0] == 0)
					{
						SKActionTreeChild(act.seqAct[i2], i);
						break;
					}
					act.Mcnt[1] += 1;
					if (act.Mcnt[0] <= act.Mcnt[1])
					{
						act.Mcnt[1] = 0;
						act.Mflg[0] = 1;
						end = 1;
					}
				}
			}
		}
		else if (act.ActName == "group")
		{
			// Steps every unfinished child on each call and counts those already finished. The
			// group ends on the first call that finds all children finished, one call after its
			// slowest child.
			if (act.Mflg[0] == 0)
			{
				act.Mcnt[1] = 0;
				for (i2 = 0; i2 < act.seq[0]; i2++)
				{
					if (act.Mflg[1] == 0)
					{
						act.Mcnt[0] = act.seq[0];
						act.Mflg[1] = 1;
					}
					if (act.seqAct[i2].Mflg[0] == 0)
					{
						SKActionTreeChild(act.seqAct[i2], i);
					}
					else
					{
						act.Mcnt[1]++;
					}
					if (act.Mcnt[0] <= act.Mcnt[1])
					{
						act.Mcnt[1] = 0;
						act.Mflg[0] = 1;
						end = 1;
					}
				}
			}
		}
		else if (act.ActName == "repeatAction" || act.ActName == "repeatActionForever")
		{
			// Runs the children in sequence order. After each full pass rep[1] goes up; until it
			// reaches rep[0], every child and descendant has Mflg[0] and Mflg[1] cleared, so the
			// next pass recomputes its start values from the node's current state. Example: a
			// count of 3 runs three passes, and a count of 0 or 1 ends after one.
			if (act.Mflg[0] == 0)
			{
				act.Mcnt[1] = 0;
				for (i2 = 0; i2 < act.seq[0]; i2++)
				{
					if (act.Mflg[1] == 0)
					{
						act.Mcnt[0] = act.seq[0];
						act.Mflg[1] = 1;
					}
					if (act.seqAct[i2].Mflg[0] == 0)
					{
						SKActionTreeChild(act.seqAct[i2], i);
						break;
					}
					act.Mcnt[1] += 1;
					if (act.Mcnt[0] <= act.Mcnt[1])
					{
						act.rep[1] += 1;
						if (act.rep[0] <= act.rep[1])
						{
							act.rep[1] = 0;
							act.Mcnt[1] = 0;
							act.Mflg[0] = 1;
							end = 1;
						}
						else
						{
							// 繰り返しの度に子のフラグを０に戻す
							for (int j = 0; j < act.seqAct.Count; j++)
							{
								act.seqAct[j].Mflg[0] = 0;
								act.seqAct[j].Mflg[1] = 0;
								// The direct child was cleared just above; this call clears its
								// own children recursively.
								SKActionTreeReFlg(act.seqAct[j]);
							}
						}
					}
				}
			}
		}
		else if (act.ActName == "PSet")
		{
			// Sets every field on the first step. Scale, rotation and alpha are all overwritten,
			// so zero arguments set those properties to zero.
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					SKSpriteKit.AnyObject[i].position.x = act.position.x;
					SKSpriteKit.AnyObject[i].position.y = act.position.y;
					SKSpriteKit.AnyObject[i].xScale = act.xScale;
					SKSpriteKit.AnyObject[i].yScale = act.yScale;
					SKSpriteKit.AnyObject[i].zPosition = act.zPosition;
					SKSpriteKit.AnyObject[i].zRotation = act.zRotation;
					SKSpriteKit.AnyObject[i].alpha = act.alpha;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "hiddenOnForDuration")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = act.duration;
					act.Mcnt[3] = 1 / tm;
					act.Mflg[1] = 1;
				}
				act.Mcnt[1] += act.Mcnt[3];
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].hidden = false;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "hiddenOffForDuration")
		{
			if (act.Mflg[0] == 0)
			{
				if (act.Mflg[1] == 0)
				{
					act.Mcnt[0] = act.duration;
					act.Mcnt[3] = 1 / tm;
					act.Mflg[1] = 1;
				}
				act.Mcnt[1] += act.Mcnt[3];
				if (act.Mcnt[0] <= act.Mcnt[1])
				{
					SKSpriteKit.AnyObject[i].hidden = true;
					act.Mcnt[1] = 0;
					act.Mflg[0] = 1;
					end = 1;
				}
			}
		}
		else if (act.ActName == "ActionAllEnd")
		{
			// Only flags the node; SKActionTree sees ActionAllEnd after this pass's steps, ends
			// the whole tree and queues its callbacks.
			if (act.Mflg[0] == 0 && act.Mflg[1] == 0)
			{
				SKSpriteKit.AnyObject[i].ActionAllEnd = 1;
				act.Mcnt[1] = 0;
				act.Mflg[0] = 1;
				end = 1;
			}
		}
		return end;
	}
	
	/// <summary>
	/// Clears the started and finished flags of every descendant of act. act itself is not cleared,
	/// so callers clear it first, as repeatAction does.
	/// </summary>
	public static void SKActionTreeReFlg(SKAction act)
	{
		if (act.seqAct == null) return;
		for (int j = 0; j < act.seqAct.Count; j++)
		{
			act.seqAct[j].Mflg[0] = 0;
			act.seqAct[j].Mflg[1] = 0;
			SKActionTreeReFlg(act.seqAct[j]);
		}
	}
	
	/// <summary>
	/// Copies the whole tree so each runAction gets fresh progress. Points and child lists are new
	/// objects and Mflg and Mcnt start at zero, while derived values such as MX, MXrotate and MLEN
	/// are carried over and Mcolor stays null.
	/// </summary>
	public static SKAction SKActionCopy(SKAction act)
	{
		SKAction CopyAct = new SKAction();
		
		CopyAct.ActName = act.ActName;
		if (act.position != null)
		{
			CopyAct.position = new CGPoint(act.position.x, act.position.y);  // 絶対座標
		}
		if (act.position1 != null)
		{
			CopyAct.position1 = new CGPoint(act.position1.x, act.position1.y);	// 移動量
		}
		if (act.position2 != null)
		{
			CopyAct.position2 = new CGPoint(act.position2.x, act.position2.y);	// ２次の位置、ベジエ曲線
		}
		if (act.position3 != null)
		{
			CopyAct.position3 = new CGPoint(act.position3.x, act.position3.y);	// ３次の位置、ベジエ曲線
		}
		// Textures and color lists are shared by reference; the branches only read them.
		CopyAct.texture = act.texture;
		CopyAct.textures = act.textures;
		CopyAct.tex = act.tex;
		CopyAct.colors = act.colors;
		CopyAct.xScale = act.xScale;
		CopyAct.yScale = act.yScale;
		CopyAct.zPosition = act.zPosition;
		CopyAct.xRotation = act.xRotation;
		CopyAct.yRotation = act.yRotation;
		CopyAct.zRotation = act.zRotation;
		CopyAct.zRflg = act.zRflg;
		CopyAct.rnd = act.rnd;
		CopyAct.duration = act.duration;
		CopyAct.duration2 = act.duration2;
		CopyAct.alpha = act.alpha;
		CopyAct.speed = act.speed;
		CopyAct.Mflg = new int[4];
		CopyAct.Mcnt = new float[4];
		CopyAct.wait = act.wait;
		CopyAct.MX = act.MX;
		CopyAct.MY = act.MY;
		CopyAct.MKX = act.MKX;
		CopyAct.MKY = act.MKY;
		CopyAct.MLEN = act.MLEN;
		CopyAct.MXscale = act.MXscale;
		CopyAct.MYscale = act.MYscale;
		CopyAct.MXrotate = act.MXrotate;
		CopyAct.MYrotate = act.MYrotate;
		CopyAct.MZrotate = act.MZrotate;
		CopyAct.Malpha = act.Malpha;
		CopyAct.MFcnt = act.MFcnt;
		CopyAct.Mwait = act.Mwait;
		CopyAct.Mspeed = act.Mspeed;
		CopyAct.SeName = act.SeName;
		CopyAct.SeNum = act.SeNum;
		CopyAct.waitForCompletion = act.waitForCompletion;
		// rep, seq and grp are copied by value, so the copy's repeat count is separate from the
		// original's.
		CopyAct.rep = new int[] { act.rep[0], act.rep[1], act.rep[2], act.rep[3] };
		CopyAct.seq = new int[] { act.seq[0], act.seq[1], act.seq[2], act.seq[3] };
		CopyAct.seqAct = null;
		CopyAct.grp = new int[] { act.grp[0], act.grp[1], act.grp[2], act.grp[3] };
		// Children are copied recursively, giving every nested action its own counters.
		if (act.seqAct != null)
		{
			CopyAct.seqAct = new List<SKAction>();
			for (int i = 0; i < act.seqAct.Count; i++)
			{
				CopyAct.seqAct.Add(SKActionCopy(act.seqAct[i]));
			}
		}
		return CopyAct;
	}

	//------------------------------------------------------------------------------------------------------
	// ここからGameSceneSP.cs

	public class SKTransition
	{
		/// <summary>
		/// Selects the effect in SKTransitionTree: 0 is used by presentScene without a transition,
		/// 1 fade, 2 horizontal flip, 3 vertical flip, 4 horizontal doors opening, 5 horizontal
		/// doors closing, 6 vertical doors, 7 reveal and 8 move in.
		/// </summary>
		public int funcNum;
		/// <summary>
		/// Stored in steps, not seconds: the constructor multiplies by set_time_num, and
		/// SKTransitionTree ends the transition once Mcnt[0] reaches it.
		/// </summary>
		public float sec;
		// "SKTransitionDirectionUp"
		// "SKTransitionDirectionDown"
		// "SKTransitionDirectionRight"
		// "SKTransitionDirectionLeft"
		public string move;
		/// <summary>
		/// Render-texture slot holding the old scene; textureNum2 is the slot for the new scene,
		/// set to 1 by the effects that use it.
		/// </summary>
		public int textureNum;
		public int textureNum2;
		public string scene1;
		public string scene2;
		/// <summary>
		/// Mcnt[0] is the step counter; Mflg[0] is used only by the closing-doors effect.
		/// </summary>
		public int[] Mflg = new int[4];
		public int[] Mcnt = new int[4];

		public SKTransition()
		{
		}

		public SKTransition(int funcNum, float sec)
		{
			this.funcNum = funcNum;
			this.sec = sec * Main.set_time_num;
		}

		public static SKTransition fadeWithDuration(float sec)
		{
			return new SKTransition(1, sec);
		}
		public static SKTransition flipHorizontalWithDuration(float sec)
		{
			return new SKTransition(2, sec);
		}
		public static SKTransition flipVerticalWithDuration(float sec)
		{
			return new SKTransition(3, sec);
		}
		public static SKTransition doorsOpenHorizontalWithDuration(float sec)
		{
			return new SKTransition(4, sec);
		}
		public static SKTransition doorsCloseHorizontalWithDuration(float sec)
		{
			return new SKTransition(5, sec);
		}
		public static SKTransition doorsCloseVerticalWithDuration(float sec)
		{
			return new SKTransition(6, sec);
		}
		public static SKTransition revealWithDirection(string move, float sec)
		{
			SKTransition temp = new SKTransition(7, sec);
			temp.move = move;
			return temp;
		}
		public static SKTransition moveInWithDirection(string move, float sec)
		{
			SKTransition temp = new SKTransition(8, sec);
			temp.move = move;
			return temp;
		}
	}

	/// <summary>
	/// Empty methods; scene changes go through SKSpriteKit.presentScene.
	/// </summary>
	public class SKView
	{
		public SKView()
		{
		}
		public void presentScene(string scene)
		{
		}
		public void presentScene(string scene, SKTransition transition)
		{
		}
	}

	// ここからUIGeometry.cs

	// SpriteKitでの情報構造体をクラス化しCGで代用する。
	public class CGSize
	{
		/// <summary>
		/// CGSize is a class, so a node's size can be null and is shared when the same instance is
		/// assigned to two nodes.
		/// </summary>
		public float width;
		public float height;

		public CGSize()
		{
		}

		public CGSize(float width, float height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class CGPoint
	{
		/// <summary>
		/// Actions change x and y in place, so two nodes holding the same CGPoint move together.
		/// </summary>
		public float x;
		public float y;

		public CGPoint()
		{
		}

		public CGPoint(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	//------------------------------------------------------
	// CGImageの代用
	public class CGImage
	{
		/// <summary>
		/// Holds a Texture2D, used by lines and for cropping, and/or a Sprite, used by sprite
		/// renderers. width and height are pixel sizes from which SK2GameObjectSet computes the
		/// scale factor.
		/// </summary>
		public Texture2D texture2D;
		public Sprite sprite;
		public float width;
		public float height;

		public CGImage()
		{
		}

		public CGImage(Texture2D texture2D, float w, float h)
		{
			this.texture2D = texture2D;
			this.width = w;
			this.height = h;
		}

		/// <summary>
		/// texture2D is null here, so this image cannot be cropped again by
		/// CGImageCreateWithImageInRect.
		/// </summary>
		public CGImage(Sprite sprite, float w, float h)
		{
			this.texture2D = null;
			this.sprite = sprite;
			this.width = w;
			this.height = h;
		}
	}

	// UIKitの中で使用頻度の高い対象だけを

	public class UIView
	{
		public UIView()
		{
		}
	}

	public class UIImage
	{
		public string name;
		public CGImage CGImage;
		public CGSize size;
		public float width;
		public float height;

		/// <summary>
		/// Loads an image by name, or wraps the cached Texture2D when the name is already in
		/// UIImageObject. A name longer than 11 characters starting with "AssetBundle" returns
		/// before anything is loaded or cached, leaving CGImage, size, width and height unset.
		/// </summary>
		public UIImage(string name)
		{
			string head_name = string.Empty;
			string foot_name = string.Empty;

			// Only names longer than 11 characters get a prefix, so an 11-character name never
			// takes the asset-bundle path.
			if (11 < name.Length) head_name = name.Substring(0, 11);

			int m_num;
			if ((m_num = SKSpriteKit.UIImageCheck(name)) == -1)
			{
				this.name = name;
				if (head_name == "AssetBundle")
				{
					bool MapIcon_flg = false;
					head_name = Cmn.FnameGet(name);
					if (9 < head_name.Length)
					{
						foot_name = head_name.Substring(head_name.Length - 9, 5);
						if (foot_name == "_icon")
						{
							head_name = head_name.Remove(head_name.Length - 9, 5);
							MapIcon_flg = true;
						}
					}
					head_name = head_name.Remove(head_name.Length - 4, 4);
					return;
				}
				// The file path is looked up by name in Cmn's path tables.
				string path = Cmn.FindPathGet(Cmn.Fpath_TBL, Cmn.Fpath_Fname_TBL, name);

				Texture2D Ct = Cmn.loadTexture(path);
				this.CGImage = new CGImage(Ct, Ct.width, Ct.height);
				size = new CGSize(Ct.width, Ct.height);	// UIImageのサイズと同じにする。
				width = Ct.width;
				height = Ct.height;

				// Cached so a later UIImage with the same name reuses this Texture2D.
				SKSpriteKit.UIImageSet(this);
			}
			else
			{
				this.name = name;

				// A new UIImage and CGImage wrap the cached Texture2D, so the texture itself is
				// shared between them.
				Texture2D Ct = SKSpriteKit.UIImageGet(m_num).CGImage.texture2D;
				this.CGImage = new CGImage(Ct, Ct.width, Ct.height);
				size = new CGSize(Ct.width, Ct.height);	// UIImageのサイズと同じにする。
				width = Ct.width;
				height = Ct.height;
			}
		}
	}

	// ここからUIResponder.cs

	public class UITouch
	{
		public UITouch()
		{
		}
		/// <summary>
		/// Reads the current pointer position from Cmn on each call; the object stores no touch.
		/// </summary>
		public CGPoint locationInNode()
		{
			CGPoint loc = new CGPoint();
			loc.x = Cmn.mouse_x;
			loc.y = Cmn.mouse_y;
			return loc;
		}
		public CGPoint previousLocationInNode()
		{
			CGPoint loc = new CGPoint();
			loc.x = Cmn.mouse_x2;
			loc.y = Cmn.mouse_y2;
			return loc;
		}
	}


	// ここからUIKitx.cs

	// UIKitの中で使用頻度の高い対象だけをここに登録する

	public class UIColor
	{
		// 色情報（ｒｇｂ　＋　ａｌｐｈａ）
		public float red;
		public float green;
		public float blue;
		public float alpha;

		/// <summary>
		/// Preset colors are subclasses created with new, as in new UIColor.clearColor().
		/// </summary>
		public class blackColor : UIColor
		{
			public blackColor()
			{
				this.red = 0.00f;
				this.green = 0.00f;
				this.blue = 0.00f;
				this.alpha = 1.00f;
			}
		}

		public class whiteColor : UIColor
		{
			public whiteColor()
			{
				this.red = 1.000f;
				this.green = 1.00f;
				this.blue = 1.00f;
				this.alpha = 1.00f;
			}
		}

		public class redColor : UIColor
		{
			public redColor()
			{
				this.red = 1.000f;
				this.green = 0.00f;
				this.blue = 0.00f;
				this.alpha = 1.00f;
			}
		}

		public class blueColor : UIColor
		{
			public blueColor()
			{
				this.red = 0.00f;
				this.green = 0.00f;
				this.blue = 1.00f;
				this.alpha = 1.00f;
			}
		}

		public class clearColor : UIColor
		{
			public clearColor()
			{
				this.red = 0.00f;
				this.green = 0.00f;
				this.blue = 0.00f;
				this.alpha = 0.00f;
			}
		}

		public UIColor()
		{
		}

		public UIColor(float red, float green, float blue, float alpha)
		{
			this.red = red;
			this.green = green;
			this.blue = blue;
			this.alpha = alpha;
		}
	}


	// ここからNSTimer.cs

	public class NSTimer
	{
		public System.Action func;
		public int funcNum;
		public float[] cnt = new float[4];	// 0=残り時間　1=初期時間値 2=1フレーム分の時間

		// objはNULLで設定する。
		// funcは呼び出す関数を登録する
		public static NSTimer scheduledTimerWithTimeInterval(float sec, object obj, System.Action func, object pr, bool bl)
		{
			// Registers a repeating timer: cnt[0] counts down by cnt[2] = 1/set_time_num on every
			// SKTimerTree call and func fires at zero or below.
			NSTimer temp = new NSTimer();
			temp.func = func;

			temp.cnt[0] = sec;
			temp.cnt[2] = 1 / Main.set_time_num;
			// An interval of zero or less becomes a single step, so the timer fires on every call.
			if (temp.cnt[0] <= 0)
			{
				temp.cnt[0] = temp.cnt[2];
			}
			temp.cnt[1] = temp.cnt[0];

			SKSpriteKit.TimerObject.Add(temp);
			// funcNum is this timer's index in TimerObject, used by invalidate.
			temp.funcNum = SKSpriteKit.TimerObject.Count - 1;
			return temp;
		}

		/// <summary>
		/// Removes this timer at its stored index and shifts the later indices down. Example:
		/// invalidating index 1 of four timers moves timers 2 and 3 to 1 and 2.
		/// </summary>
		public void invalidate()
		{
			if (0 < SKSpriteKit.TimerObject.Count)
			{
				int i = funcNum;
				for (int j = i + 1; j < SKSpriteKit.TimerObject.Count; j++)
				{
					SKSpriteKit.TimerObject[j].funcNum--;
				}
				SKSpriteKit.TimerObject.RemoveAt(i);
			}
		}
	}

	// ここからAudioServices.cs

	public class AVAudioPlayer
	{
		public int numberOfLoops;
		public float volume;

		public int soundNum;
		//生成時にsoundNumを保存して、stopの時はCmn.stopBgm( soundNum );で止めている。
		public AVAudioPlayer( string bgm_url, string type, int num )
		{
			// The clip is loaded at construction, and soundNum is kept for stop.
			this.soundNum = num;
			Cmn.loadSound( bgm_url, num );
		}

		/// <summary>
		/// Numbers below Cmn.Sound_SE_Add are played as music and loop only when numberOfLoops is
		/// -1; numbers at or above it go to Cmn.playSound without looping.
		/// </summary>
		public void play( int num )
		{
			int loop = 0;
			if( num < Cmn.Sound_SE_Add )
			{
				if( numberOfLoops == -1 )
					loop = 1;
				Cmn.playBgm( num, loop );
			}
			else
			{
				Cmn.playSound( num, 0 );
			}
		}

		public void stop()
		{
			Cmn.stopBgm( this.soundNum );
		}

		public void prepareToPlay()
		{
		}
	}

	// ここからNSLocale.cs

	public class NSUserDefaults
	{
		public NSUserDefaults()
		{
		}
		public static NSUserDefaults standardUserDefaults()
		{
			return new NSUserDefaults();
		}

		/// <summary>
		/// integerForKey returns 1 for every key, and stringForKey returns the key itself.
		/// </summary>
		public int integerForKey( string str )
		{
			return 1;
		}

		public string stringForKey( string str )
		{
			return str;
		}
	}

	// ここからNSValues.cs

	public class NSNumberFormatter
	{
		public string numberStyle;
		public string dateFormat;
		public NSNumberFormatter()
		{
		}

		/// <summary>
		/// "#,0" groups digits with the current culture's separator: 1234567 becomes "1,234,567"
		/// under an English culture.
		/// </summary>
		public string stringFromNumber( int value )
		{
			if( numberStyle == "DecimalStyle" )
			{
				return value.ToString( "#,0" );  // ３桁区切り
			}
			return value.ToString();
		}

		/// <summary>
		/// Returns the value unchanged.
		/// </summary>
		public int stringFromDate( int value )
		{
			return value;
		}
	}

	public class NSNumberFormatterStyle
	{
		public NSNumberFormatterStyle()
		{
		}

		public static string DecimalStyle = "DecimalStyle";
	}

	// ここからUIApplication.cs
	public class UIApplication
	{
		public UIApplication()
		{
		}

		public class sharedApplication
		{
			public sharedApplication()
			{
			}
			/// <summary>
			/// Every URL is reported openable, and openURL does nothing.
			/// </summary>
			public static bool canOpenURL( string url )
			{
				return true;
			}

			public static void openURL( string url )
			{
			}
		}
	}

	//------------------------------------------------------------------------

	// SpriteKitの代行処理


	public void presentScene( string scene )
	{
		// Uses effect 0 with 0.1 seconds, that is 0.1 × set_time_num steps.
		presentScene( scene, new SKTransition( 0, 0.1f ) );
	}

	/// <summary>
	/// Renders the current scene into render texture slot 0 through camera2 and queues the
	/// transition. The scene itself changes later: SKTransitionTree's first step clears all objects
	/// and sets Scene_str to the target.
	/// </summary>
	public void presentScene( string scene, SKTransition transition )
	{
		int idx;

		idx = Cmn.renderTexture_find( Scene_str );
		idx = 0;
		Cmn.renderTextureTBL[idx].name = Scene_str;
		Cmn.renderTexture_camera_on( Cmn.camera2, Cmn.renderTextureTBL[idx].texture );	// 画面Objectをrender

		transition.textureNum = idx;
		transition.scene1 = Scene_str;
		transition.scene2 = scene;

		// Queued only; SKTransitionTree steps the first entry on each call.
		SKTranObject.Add( transition );
	}

/// <summary>
/// Destroys every node GameObject and empties the node, renderer, image-cache and timer lists.
/// SKTranObject and AnyTouches are left alone, so a transition that calls this can keep running.
/// </summary>
public static void SceneObjectClear()
	{
		for( int i=0; i<GmObject.Count; i++ )
		{
			GameObject.Destroy( GmObject[ i ] );
		}
		GmObject.Clear();
		GmRnTbl.Clear();
		AnyObject.Clear();
		UIImageObject.Clear();
		TimerObject.Clear();
	}




	/// <summary>
	/// Same centered box as nodeAtPoint, but against the raw mouse position, for any node type and
	/// without skipping alpha 0. Returns 1 on a hit.
	/// </summary>
	static public int SpriteKit_Touch_Check( SKNode spr )
	{
		if( spr.hidden == true ) return 0;			// hideの時は0
		float x = spr.position.x - spr.size.width / 2;
		float y = spr.position.y - spr.size.height / 2;

		if( 0 != Cmn.rect_check_wh( x, y,
				spr.size.width,
				spr.size.height,
				Cmn.mouse_x, Cmn.mouse_y ))
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Tests cnt points from the previous pointer position toward the current one and reports a hit
	/// if any is inside. Example: from (0,0) to (100,0) with cnt 4 the points are x = 0, 25, 50 and
	/// 75; the current position itself is not tested. A cnt of zero or less tests only the previous
	/// position.
	/// </summary>
	static public int SpriteKit_Touch_Slide_Check( SKNode spr, int cnt )
	{
		if( spr.hidden == true ) return 0;			// hideの時は0
		int cnt_max = cnt;

		if( cnt_max <= 0 ) cnt_max = 1;
		float mouse_x_wa = (Cmn.mouse_x - Cmn.mouse_x2) / cnt_max;
		float mouse_y_wa = (Cmn.mouse_y - Cmn.mouse_y2) / cnt_max;

		float x = spr.position.x - spr.size.width / 2;
		float y = spr.position.y - spr.size.height / 2;

		float start_x = Cmn.mouse_x2;
		float start_y = Cmn.mouse_y2;

		for( int i=0; i<cnt_max; i++ )
		{
			if( 0 != Cmn.rect_check_wh( x, y,
					spr.size.width,
					spr.size.height,
					start_x, start_y ))
			{
				return 1;
			}

			start_x = start_x + mouse_x_wa;
			start_y = start_y + mouse_y_wa;
		}
		return 0;
	}

	// spr生成を短くする関数
	public SKSpriteNode Sprite_Data_Make( string name, float x, float y, float x_scale = 1, float y_scale = 1, float trans = 1 )
	{
		// Creates the sprite from an image name; y goes through CY, which returns it unchanged.
		// The node is not added until the caller passes it to addChild.
		SKSpriteNode spr = new SKSpriteNode( name );
		spr.position = new CGPoint( x, CY( y ) );
		spr.xScale = x_scale;
		spr.yScale = y_scale;
		spr.alpha = trans;

		return spr;
	}

	public SKSpriteNode Sprite_Data_Make_Copy( SKSpriteNode skspr, float x, float y, float x_scale, float y_scale, float trans )
	{
		// The copy shares the source's SKTexture.
		SKSpriteNode spr = new SKSpriteNode( skspr );
		spr.position = new CGPoint( x, CY( y ) );
		spr.xScale = x_scale;
		spr.yScale = y_scale;
		spr.alpha = trans;

		return spr;
	}

	// Sprの情報を一括して変更する関数
	public void Sprite_PSet( SKSpriteNode spr, float x, float y, float x_scale, float y_scale, float trans, bool b, float z )
	{
		// Overwrites position, scale, alpha, visibility and depth in one call.
		spr.position = new CGPoint( x, CY( y ) );
		spr.xScale = x_scale;
		spr.yScale = y_scale;
		spr.alpha = trans;
		spr.hidden = b;
		spr.zPosition = z;
	}


	/// <summary>
	/// Crops a width×height cell at column x_pos and row y_pos and makes a sprite of it. Example:
	/// 64×64 cells with x_pos 2 and y_pos 1 crop the rectangle starting at (128,64).
	/// </summary>
	public SKSpriteNode Texture_To_Sprite( float x_pos, float y_pos, string name, float x, float y, float width, float height, float x_scale, float y_scale, float trans )
	{
		UIImage img = new UIImage( name ); 
		CGImage crop_image = CGImageCreateWithImageInRect( img.CGImage, CGRectMake( width * x_pos, height * y_pos , width, height ) );
		SKTexture texture = new SKTexture( crop_image );

		SKSpriteNode spr = new SKSpriteNode( texture );

		spr.position = new CGPoint( x, CY( y ) );
		spr.xScale = x_scale;
		spr.yScale = y_scale;
		spr.alpha = trans;
		return spr;
	}

	/// <summary>
	/// Builds a filled rectangle from a corner and a size, with a transparent stroke of zero width.
	/// fillColor becomes the node's color only when the node is passed to addChild or chgChild.
	/// </summary>
	public SKShapeNode Rect_Set( float x, float y, float width, float height, float x_scale, float y_scale, UIColor col, float trans )
	{
		SKShapeNode shp = new SKShapeNode( CGRectMake( x, CY( y ), width, height ) );
		shp.fillColor = col;
		shp.lineWidth = 0.0f;									// 線の太さ
		shp.strokeColor = new UIColor.clearColor();				// 線の色
		shp.xScale = x_scale;	
		shp.yScale = y_scale;	
		shp.alpha = trans;
		return shp;
	}

	/// <summary>
	/// Align sets verticalAlignmentMode, which SK2GameObjectSet maps to the TextMesh anchor:
	/// "Center" gives MiddleCenter, "Right" gives MiddleRight, and anything else keeps the baseline
	/// default, giving MiddleLeft. y is used as given, without CY.
	/// </summary>
	public SKLabelNode Message_Set( string msg, float x, float y, UIColor col, float size, string font, string Align )
	{
		SKLabelNode msg_text = new SKLabelNode( font );
		msg_text.text = msg;
		msg_text.fontSize = size;
		if( Align == "Center" )
		{
			msg_text.verticalAlignmentMode = "Center";
		}
		else if( Align == "Right" )
		{
			msg_text.verticalAlignmentMode = "Right";
		}

		msg_text.fontColor = col;
		msg_text.position = new CGPoint( x, y );
		return msg_text;
	}

	// SpriteKitとUnityのy座標の計算反転方法が違うので一応作っておいた関数
	public float CY( float y )
	{
		// Returns y unchanged, so layout code can keep calling it.
		return y; // SpriteKit
	}

	//-----------------------------
	// クラス　SKTextureにデータをセットする処理
	// SKTextureはUIImageにデータをロードした後 Rectで切り取った時に使います
	public SKTexture Texture_Make( float x_pos, float y_pos, string name, float width, float height )
	{
		// The cell rectangle starts at width × x_pos, height × y_pos.
		UIImage img = new UIImage( name );
		CGImage crop_image = CGImageCreateWithImageInRect( img.CGImage, CGRectMake( width * x_pos, height * y_pos , width, height ) );
		return new SKTexture( crop_image );
	}

	// x,yの分割数で画像を切り出す。上下左右隙間無しで並んだ画像用。
	public SKTexture Texture_Make_TexSize( float x_pos, float y_pos, string name, int Xnum, int Ynum )
	{
		// Cell size is the image size divided by the cell counts, rounded down. Example: a
		// 301-pixel-wide image with 4 columns gives 75-pixel cells.
		UIImage img = new UIImage( name );
		CGImage crop_image;
		SKTexture texture;

		float szx = Mathf.Floor( img.width / Xnum );
		float szy = Mathf.Floor( img.height / Ynum );

    crop_image = CGImageCreateWithImageInRect(img.CGImage, CGRectMake( szx * x_pos, szy * y_pos, szx, szy ));
		texture = new SKTexture( crop_image );
		return texture;
	}



	/// <summary>
	/// Must run before the first addChild, because addChild copies these materials into new
	/// renderers.
	/// </summary>
	public static void SKMaterialSet()
	{
		SKMaterial[0] = new Material( Shader.Find( "Sprites/Default" ));
		SKMaterial[1] = new Material( Shader.Find( "Mobile/Particles/Additive" ));
	}

	//-----------------------------

	// SKNodeをGameObjectとして生成し、Rendererを登録する
	public int addChild( SKNode obj )
	{
		// Creates a GameObject with a SpriteRenderer, records the renderer in a new GmRnTbl entry
		// and the node in AnyObject, all at the same index. The overload is picked from the
		// compile-time type, so a sprite passed as SKNode comes here and gets no color_rect
		// handling.
		GmObject.Add( new GameObject( Scene_str + ":SKND:" + ToString( GmObject.Count ), typeof( SpriteRenderer ) ));
		SpriteRenderer sk_spr = GmObject[ GmObject.Count - 1 ].GetComponent<SpriteRenderer>();
		GmRnTbl.Add( new GMrendererTbl() );
		GmRnTbl[ GmRnTbl.Count - 1 ].SPrenderer = sk_spr;

		if( obj.globalCompositeOperation == "source-over" )
			sk_spr.material = SKMaterial[0];
		else
		if( obj.globalCompositeOperation == "light" )
			sk_spr.material = SKMaterial[1];

	// 番号で階層位置を記録する。
		sk_spr.sortingLayerName = "sort" + ( GmObject.Count );
		sk_spr.sortingOrder = GmObject.Count;
		obj.sortingOrder = GmObject.Count;
		sk_spr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		sk_spr.receiveShadows = false;

		AnyObject.Add( obj );
		obj.addNum = GmObject.Count - 1;
		return obj.addNum;
	}

	/// <summary>
	/// Same as the SKNode overload, plus handling for color-and-size sprites.
	/// </summary>
	public int addChild( SKSpriteNode obj )
	{
		GmObject.Add( new GameObject( Scene_str + ":SKSPND:" + ToString( GmObject.Count ) + ":" + obj.ImgName, typeof( SpriteRenderer ) ));
		SpriteRenderer sk_spr = GmObject[ GmObject.Count - 1 ].GetComponent<SpriteRenderer>();
		GmRnTbl.Add( new GMrendererTbl() );
		GmRnTbl[ GmRnTbl.Count - 1 ].SPrenderer = sk_spr;

		if( obj.globalCompositeOperation == "source-over" )
			sk_spr.material = SKMaterial[0];
		else
		if( obj.globalCompositeOperation == "light" )
			sk_spr.material = SKMaterial[1];

		if( obj.color_rect != null )
    {
			// Reading sk_spr.material gives this renderer its own material instance, so the alpha
			// affects only this node.
			sk_spr.material.color = new Color( 1, 1, 1, obj.color_rect.alpha );
    }

	// 番号で階層位置を記録する。
		sk_spr.sortingLayerName = "sp_sort" + ( GmObject.Count );
		sk_spr.sortingOrder = GmObject.Count;
		obj.sortingOrder = GmObject.Count;
		sk_spr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		sk_spr.receiveShadows = false;

		AnyObject.Add( obj );
		obj.addNum = GmObject.Count - 1;
		return obj.addNum;
	}

	/// <summary>
	/// Same steps as the sprite overload, with its own layer-name prefix.
	/// </summary>
	public int addChild( SKShapeNode obj )
	{
		GmObject.Add( new GameObject( Scene_str + ":SKSHND:" + ToString( GmObject.Count ), typeof( SpriteRenderer ) ));
		SpriteRenderer sk_spr = GmObject[ GmObject.Count - 1 ].GetComponent<SpriteRenderer>();
		GmRnTbl.Add( new GMrendererTbl() );
		GmRnTbl[ GmRnTbl.Count - 1 ].SPrenderer = sk_spr;

		if( obj.globalCompositeOperation == "source-over" )
			sk_spr.material = SKMaterial[0];
		else
		if( obj.globalCompositeOperation == "light" )
			sk_spr.material = SKMaterial[1];

		if( obj.color_rect != null )
    {
			sk_spr.material.color = new Color( 1,1,1, obj.color_rect.alpha );
    }

	// 番号で階層位置を記録する。
		sk_spr.sortingLayerName = "sh_sort" + ( GmObject.Count );
		sk_spr.sortingOrder = GmObject.Count;
		obj.sortingOrder = GmObject.Count;
		sk_spr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		sk_spr.receiveShadows = false;

		obj.color = new UIColor();
		// color takes the fillColor instance, which SK2GameObjectSet uses as the tint.
		obj.color = obj.fillColor;
		AnyObject.Add( obj );
		obj.addNum = GmObject.Count - 1;
		return obj.addNum;
	}

	/// <summary>
	/// Uses a TextMesh; the MeshRenderer read next is the one Unity adds along with it.
	/// </summary>
	public int addChild( SKLabelNode obj )
	{
		GmObject.Add( new GameObject( Scene_str + ":SKLBND:" + ToString( GmObject.Count ), typeof( TextMesh ) ));
		TextMesh sk_lab = GmObject[ GmObject.Count - 1 ].GetComponent<TextMesh>();
    MeshRenderer sk_spr = GmObject[ GmObject.Count - 1 ].GetComponent<MeshRenderer>();
		GmRnTbl.Add( new GMrendererTbl() );
		GmRnTbl[ GmRnTbl.Count - 1 ].MSrenderer = sk_spr;
		GmRnTbl[ GmRnTbl.Count - 1 ].textmesh = sk_lab;
		// "Verdana" selects Cmn font slot 3; any other name uses slot 0.
		if( obj.fontName == "Verdana" )
		{
			sk_lab.font = Cmn.font_tex[ 3 ];
			sk_spr.material = Cmn.font_mat[ 3 ];
		}
		else
		{
			sk_lab.font = Cmn.font_tex[ 0 ];
			sk_spr.material = Cmn.font_mat[ 0 ];
		}

	// 番号で階層位置を記録する。
		sk_spr.sortingLayerName = "text_sort" + ( GmObject.Count );
		sk_spr.sortingOrder = GmObject.Count;
		obj.sortingOrder = GmObject.Count;
		sk_spr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		sk_spr.receiveShadows = false;

		obj.color = new UIColor();
		// color takes the fontColor instance, which SK2GameObjectSet uses as the text color.
		obj.color = obj.fontColor;
		AnyObject.Add( obj );
		obj.addNum = GmObject.Count - 1;
		return obj.addNum;
	}
	// ここまでラベルノード


	public int addChild( SKLineNode obj )
	{
		// Uses a LineRenderer; its material and color alpha follow the same rules as sprites.
		GmObject.Add( new GameObject( Scene_str + ":SKLNND:" + ToString( GmObject.Count ) + ":" + obj.ImgName, typeof( LineRenderer ) ));
		LineRenderer sk_lin = GmObject[ GmObject.Count - 1 ].GetComponent<LineRenderer>();
		GmRnTbl.Add( new GMrendererTbl() );
		GmRnTbl[ GmRnTbl.Count - 1 ].LNrenderer = sk_lin;

		if( obj.globalCompositeOperation == "source-over" )
			sk_lin.material = SKMaterial[0];
		else
			if( obj.globalCompositeOperation == "light" )
				sk_lin.material = SKMaterial[1];

		if( obj.color_rect != null )
    {
			sk_lin.material.color = new Color( 1,1,1, obj.color_rect.alpha );
    }

	// 番号で階層位置を記録する。
		sk_lin.sortingLayerName = "line_sort" + ( GmObject.Count );
		sk_lin.sortingOrder = GmObject.Count;
		obj.sortingOrder = GmObject.Count;
		sk_lin.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		sk_lin.receiveShadows = false;

		AnyObject.Add( obj );
		obj.addNum = GmObject.Count - 1;
		return obj.addNum;
	}

	/// <summary>
	/// Puts obj into an existing slot without touching its GameObject or renderer, so the new node
	/// is drawn by the renderer already at that index. The renderer type must suit the node,
	/// because SK2GameObjectSet picks the renderer field by the node's name.
	/// </summary>
	public void chgChild( SKNode obj, int addnum )
	{
		obj.addNum = addnum;
		// addnum + 1 is the sortingOrder addChild gave this slot; the renderer itself is not
		// renumbered.
		obj.sortingOrder = addnum + 1;
		AnyObject[ addnum ] = obj;
	}

	public void chgChild( SKSpriteNode obj, int addnum )
	{
		obj.addNum = addnum;
		obj.sortingOrder = addnum + 1;
		AnyObject[ addnum ] = obj;
	}

	public void chgChild( SKShapeNode obj, int addnum )
	{
		// As in addChild for shapes, color takes the fillColor instance.
		obj.color = new UIColor();
		obj.color = obj.fillColor;
		obj.addNum = addnum;
		obj.sortingOrder = addnum + 1;
		AnyObject[ addnum ] = obj;
	}

	public void chgChild( SKLabelNode obj, int addnum )
	{
		// As in addChild for labels, color takes the fontColor instance.
		obj.color = new UIColor();
		obj.color = obj.fontColor;
		obj.addNum = addnum;
		obj.sortingOrder = addnum + 1;
		AnyObject[ addnum ] = obj;
	}

	public void chgChild( SKLineNode obj, int addnum )
	{
		obj.addNum = addnum;
		obj.sortingOrder = addnum + 1;
		AnyObject[ addnum ] = obj;
	}
	// ここからGmSprite.cs

	// SpriteKitの情報をGameObjectに反映します。
	public static void SK2GameObjectSet( List<SKNode> SKobj, List<GameObject> GMobj )
	{
		// Copies node state onto the renderers for every index of GMobj. SKobj and GmRnTbl must be
		// at least as long, which addChild, removeFromParent and SceneObjectClear keep true by
		// changing all lists together.
		for( int i = 0; i < GMobj.Count; i++ )
		{
			if( SKobj[ i ].name == "SKSpriteNode" || SKobj[ i ].name == "SKShapeNode" )
			{
				SpriteRenderer sp_GmSpr;
				sp_GmSpr = GmRnTbl[ i ].SPrenderer;

				// A node without a texture, position or size is hidden rather than drawn.
				if( SKobj[ i ].texture != null && SKobj[ i ].position != null && SKobj[ i ].size != null )
				{
					if( SKobj[ i ].hidden == true )
					{
						sp_GmSpr.enabled = false;
					}
					else
					{
						sp_GmSpr.enabled = true;
						// The renderer draws texture.image.sprite, so a texture that has only a
						// Texture2D shows nothing.
						sp_GmSpr.sprite = SKobj[ i ].texture.image.sprite;
						// The tint uses the node's alpha, not color.alpha.
						sp_GmSpr.color = new Color( SKobj[ i ].color.red, SKobj[ i ].color.green,SKobj[ i ].color.blue, SKobj[ i ].alpha  );

						// SpriteKit ->  unity変換
						// 画像の実サイズに対して何倍に拡大縮小すれば良いかの計算
						float Gmxsize, Gmysize;
						// The factor is node size over image pixel size. Example: size 200 on a
						// 100-pixel image gives 2. The x factor also carries
						// screen_ratio_w2/screen_ratio_h2, while y does not.
						Gmxsize = SKobj[ i ].size.width / SKobj[ i ].texture.image.width * (Cmn.screen_ratio_w2 / Cmn.screen_ratio_h2 );
						Gmysize = SKobj[ i ].size.height / SKobj[ i ].texture.image.height;

						// 大きさ
						sp_GmSpr.transform.localScale = new Vector3( SKobj[ i ].xScale * Gmxsize, SKobj[ i ].yScale * Gmysize, 1 );

						float x,y,z;
						// An anchor other than 0.5 moves the drawn center by image size × scale ×
						// (0.5 − anchor). Example: anchor x 0 on a 100-pixel image at scale 1
						// moves it right by 50, so position becomes the left edge. The image size
						// is used here, not the node size.
						if( SKobj[ i ].anchorPoint.x == 0.5f )
						{
							x = SKobj[ i ].position.x;
						}
						else
						{
							x = SKobj[ i ].position.x + ( SKobj[ i ].texture.image.width * SKobj[ i ].xScale *( SKobj[ i ].anchorPoint.x - 0.5f )) * -1;
						}

						if( SKobj[ i ].anchorPoint.y == 0.5f )
						{
							y = SKobj[ i ].position.y;
						}
						else
						{
							y = SKobj[ i ].position.y + ( SKobj[ i ].texture.image.height * SKobj[ i ].yScale *( SKobj[ i ].anchorPoint.y - 0.5f )) * -1;
						}
						z = 0;

						// Adds the global offset, scales to screen units and flips y as screen_h −
						// y before the world conversion.
						x = x + Cmn.SK2GameObjectMX;
						y = y + Cmn.SK2GameObjectMY;

						x = x * Cmn.screen_ratio_w2;
						y = ( Cmn.screen_h - y ) * Cmn.screen_ratio_h2;
						Cmn.S2W_change( x, y );
						sp_GmSpr.transform.position = Cmn.S2Wposition;

						float rx,ry,rz;
						// Radians become degrees; % keeps the sign, so −400 degrees becomes −40.
						rx = SKobj[ i ].xRotation * 180/ M_PI;
						ry = SKobj[ i ].yRotation * 180/ M_PI;
						rz = SKobj[ i ].zRotation * 180/ M_PI;
						rx = rx % 360;
						ry = ry % 360;
						rz = rz % 360;
						sp_GmSpr.transform.eulerAngles = new Vector3( rx,ry,rz );
						// zPosition is truncated and added only when nonzero. Example:
						// sortingOrder 5 and zPosition 2.7 give 7. Setting zPosition back to 0
						// leaves the last order on the renderer.
						if( SKobj[ i ].zPosition != 0 )
						{
							sp_GmSpr.sortingOrder = SKobj[ i ].sortingOrder + (int)SKobj[ i ].zPosition;
						}
					}
				}
				else
				{
					sp_GmSpr.enabled = false;
				}
			}
			else
			if( SKobj[ i ].name == "SKLineNode" )
			{
				SKLineNode skNode;
				skNode = (SKLineNode)SKobj[ i ];
				// Lines with fewer than two points are skipped, so their renderer keeps its
				// previous state.
				if( skNode.begin_cnt < 2 ) continue;

				LineRenderer lineRenderer = GmRnTbl[ i ].LNrenderer;


				if( SKobj[ i ].texture != null && SKobj[ i ].position != null && SKobj[ i ].size != null )
				{
					if( SKobj[ i ].hidden == true )
					{
						lineRenderer.enabled = false;
					}
					else
					{
						lineRenderer.enabled = true;
						// Lines draw the raw Texture2D kept by prSet.
						lineRenderer.material.mainTexture = SKobj[ i ].texture.image.texture2D;
						Color startColor = new Color( SKobj[ i ].color.red, SKobj[ i ].color.green, SKobj[ i ].color.blue, SKobj[ i ].alpha );
						Color endColor = new Color( SKobj[ i ].color.red, SKobj[ i ].color.green, SKobj[ i ].color.blue, SKobj[ i ].alpha );
						lineRenderer.SetColors( startColor, endColor );
						// Example: lineWidth 2 gives a width of 0.02.
						lineRenderer.SetWidth( skNode.lineWidth / 100, skNode.lineWidth / 100 );
						lineRenderer.SetVertexCount( skNode.begin_cnt );
						float x,y,z;
						for( int j = 0; j < skNode.begin_cnt; j++ )
						{
							// Each point gets the same screen conversion as positions, but without
							// the SK2GameObjectMX/MY offset.
							x = skNode.begin_info[ j*2 ] * Cmn.screen_ratio_w2;
							y = ( Cmn.screen_h - skNode.begin_info[ j * 2 + 1 ] ) * Cmn.screen_ratio_h2;
							Cmn.S2W_change( x, y );
							lineRenderer.SetPosition( j, Cmn.S2Wposition );
						}

						// SpriteKit  GameUnity変換
						float Gmxsize, Gmysize;
						Gmxsize = SKobj[ i ].size.width / SKobj[ i ].texture.image.width * (Cmn.screen_ratio_w2 / Cmn.screen_ratio_h2 );
						Gmysize = SKobj[ i ].size.height / SKobj[ i ].texture.image.height;

						lineRenderer.transform.localScale = new Vector3( SKobj[ i ].xScale * Gmxsize, SKobj[ i ].yScale * Gmysize, 1 );

						x = SKobj[ i ].position.x;
						y = SKobj[ i ].position.y;
						z = 0;

						x = x + Cmn.SK2GameObjectMX;
						y = y + Cmn.SK2GameObjectMY;

						x = x * Cmn.screen_ratio_w2;
						y = (Cmn.screen_h - y) * Cmn.screen_ratio_h2;
						Cmn.S2W_change( x, y );
						lineRenderer.transform.position = Cmn.S2Wposition;

						float rx,ry,rz;
						rx = SKobj[ i ].xRotation * 180/ M_PI;
						ry = SKobj[ i ].yRotation * 180/ M_PI;
						rz = SKobj[ i ].zRotation * 180/ M_PI;
						rx = rx % 360;
						ry = ry % 360;
						rz = rz % 360;

						lineRenderer.transform.eulerAngles = new Vector3( rx,ry,rz );
						if( SKobj[ i ].zPosition != 0 )
						{
							lineRenderer.sortingOrder = SKobj[ i ].sortingOrder + (int)SKobj[ i ].zPosition;
						}
					}
				}
				else
				{
					lineRenderer.enabled = false;
				}
			}
			else
			if( SKobj[ i ].name == "SKLabelNode" )
			{
				SKLabelNode sk_lab;
				sk_lab = (SKLabelNode)SKobj[ i ];

				TextMesh tmesh;
				MeshRenderer spr;
				tmesh = GmRnTbl[ i ].textmesh;
				spr = GmRnTbl[ i ].MSrenderer;

				if( SKobj[ i ].position != null )
				{

					if( SKobj[ i ].hidden == true )
					{
						spr.enabled = false;
					}
					else
					{
						spr.enabled = true;
						// The text is copied on every call while the label is visible.
						tmesh.text = sk_lab.text;
						if( sk_lab.horizontalAlignmentMode == "SKLabelHorizontalAlignmentLeft" )
						{
							tmesh.alignment = TextAlignment.Left;
						}
						else if( sk_lab.horizontalAlignmentMode == "SKLabelHorizontalAlignmentRight" )
						{
							tmesh.alignment = TextAlignment.Right;
						}
						else
						{
							tmesh.alignment = TextAlignment.Center;
						}
						// This replaces the choice made above, so every label ends up
						// center-aligned.
						tmesh.alignment = TextAlignment.Center;  // Center

						// Anchors: the baseline default gives MiddleLeft, "Right" gives
						// MiddleRight, and any other value gives MiddleCenter.
						if( sk_lab.verticalAlignmentMode == "SKLabelVerticalAlignmentModeBaseline" )
						{
							tmesh.anchor = TextAnchor.MiddleLeft;
						}
						else if( sk_lab.verticalAlignmentMode == "Right" )
						{
							tmesh.anchor = TextAnchor.MiddleRight;
						}
						else
						{
							tmesh.anchor = TextAnchor.MiddleCenter;
						}

						tmesh.color = new Color( SKobj[ i ].color.red, SKobj[ i ].color.green, SKobj[ i ].color.blue, SKobj[ i ].alpha );

						// fontSize is truncated to an int.
						tmesh.fontSize = (int)(sk_lab.fontSize );

						// Only "Bold" changes the TextMesh; other values leave whatever style it
						// already has.
						if( sk_lab.fontStyle == "Bold" )
						{
							tmesh.fontStyle = FontStyle.Bold;
						}

						float x,y,z;
						x = SKobj[ i ].position.x;
						y = SKobj[ i ].position.y;
						z = 0;

						x = x + Cmn.SK2GameObjectMX;
						y = y + Cmn.SK2GameObjectMY;

						x = x * Cmn.screen_ratio_w2;
						y = (Cmn.screen_h - y) * Cmn.screen_ratio_h2;
						Cmn.S2W_change( x, y );
						tmesh.transform.position = Cmn.S2Wposition;
			
						// The TextMesh and MeshRenderer share one transform, so the localScale set
						// below replaces this one.
						tmesh.transform.localScale = new Vector3( 0.1f * Cmn.screen_ratio_w2 / Cmn.screen_ratio_h2, 0.1f, 0.1f );

						float rx,ry,rz;
						rx = SKobj[ i ].xRotation * 180/ M_PI;
						ry = SKobj[ i ].yRotation * 180/ M_PI;
						rz = SKobj[ i ].zRotation * 180/ M_PI;
						rx = rx % 360;
						ry = ry % 360;
						rz = rz % 360;
						spr.transform.eulerAngles = new Vector3( rx,ry,rz );

						// 全画面の倍率
						float Gmxsize, Gmysize;
						Gmxsize = (Cmn.screen_ratio_w2 / Cmn.screen_ratio_h2 );
						Gmysize = 1;
						// Labels take a fixed 0.1 base scale times the node scale, with the same
						// width correction as sprites.
						spr.transform.localScale = new Vector3( SKobj[ i ].xScale * 0.1f * Gmxsize, SKobj[ i ].yScale * 0.1f * Gmysize, 1 );

						float ratio = 0;
						if( sk_lab.textWidth != 6400 )  // 既定値以外の時は指定幅に収まるよう縮める
						{
							// A nonzero ratio shrinks only the x scale so the text fits the
							// allowed width.
							ratio = CGTextWidthSizeCheck( SKobj[ i ], Cmn.screen_ratio_w2, spr );
							if( ratio != 0 )
							{
								spr.transform.localScale = new Vector3( SKobj[ i ].xScale * 0.1f * Gmxsize * ratio, SKobj[ i ].yScale * 0.1f * Gmysize, 1 );
							}
						}

						if( SKobj[ i ].zPosition != 0 )
						{
							spr.sortingOrder = SKobj[ i ].sortingOrder + (int)SKobj[ i ].zPosition;
						}
					}
				}
				else
				{
					spr.enabled = false;
				}
			}
		}
	}


	 /// <summary>
	 /// Converts the allowed width, centered on the label's x and scaled by ratio, from screen to
	 /// world space with the main camera and compares it to the rendered width. Returns the shrink
	 /// factor when the text is wider, otherwise 0, which the caller treats as no change. Example:
	 /// 8 world units allowed and 10 rendered give 0.8.
	 /// </summary>
	 public static float CGTextWidthSizeCheck( SKNode SKobj, float ratio, MeshRenderer renderer)
	{
		SKLabelNode LabObj = (SKLabelNode)SKobj;
		float width = renderer.bounds.size.x;
		float newLength;
		float xStr = LabObj.position.x;
		float xStr2 = xStr - LabObj.textWidth / 2 * ratio;
		float xEnd2 = xStr + LabObj.textWidth / 2 * ratio;

		Vector3 start2 = new Vector3( xStr2, 0, 0 );
		Vector3 end2 = new Vector3( xEnd2, 0, 0 );
		
		Vector3 ws2 = Camera.main.ScreenToWorldPoint( start2 );
		Vector3 we2 = Camera.main.ScreenToWorldPoint( end2 );

		newLength = we2.x - ws2.x;

		if( newLength < width )
		{
			return newLength / width;
		}
		return 0;

	}
	
	/// <summary>
	/// Wraps the values in a Unity Rect.
	/// </summary>
	public Rect CGRectMake( float x, float y, float width, float height )
	{
		return new Rect( x, y, width, height );
	}

	/// <summary>
	/// Cuts a sprite from the image's Texture2D, so the source must carry one, as images loaded by
	/// UIImage do. The result holds only a Sprite.
	/// </summary>
	public static CGImage CGImageCreateWithImageInRect( CGImage image, Rect rect )
	{
		Sprite sprite = Cmn.Texture2Sprite( image.texture2D, rect, 0.5f, 0.5f );
		return new CGImage( sprite, rect.width, rect.height );
	}

	public static CGSize CGSizeMake( float width, float height )
	{
		return new CGSize( width, height );
	}

	public static CGPoint CGPointMake( float x, float y )
	{
		return new CGPoint( x, y );
	}




	//------------------------------------------

	public static int UIImageCheck( string name )
	{
		// Linear search by name; returns the first matching index, or -1.
		for( int i=0; i<UIImageObject.Count; i++ )
		{
			if( name == UIImageObject[ i ].name )
			{
				return i;
			}
		}
		return -1;
	}
	public static void UIImageSet( UIImage obj )
	{
		UIImageObject.Add( obj );
	}
	public static UIImage UIImageGet( int num )
	{
		return UIImageObject[ num ];
	}

	//------------------------------------------

	public static void AnyTouchesSet()
	{
		// Finds nodes under the pointer through nodeAtPoint, so only visible sprite nodes with
		// nonzero alpha can be hit. A hit is kept only if its index plus truncated zPosition is at
		// least that of the last kept hit. Example: hits at indices 2 (z 0), 5 (z −4) and 7 (z 0)
		// give sums 2, 1 and 7, so index 5 is dropped.
		CGPoint loc = touch.locationInNode();
		SKNode on_node = null;
		List<int> tch = new List<int>();
		for( int i=0; i< AnyObject.Count; i++ )
		{
			on_node = AnyObject[ i ].nodeAtPoint( loc );
			if( on_node != null )
			{
				if( tch.Count == 0 )
				{
					tch.Add( i );
				}
				else
				{
					// 登録順とzPositionの和が直前に登録したもの以上なら登録する。
					int j = tch.Count - 1;
					if( tch[ j ] + (int)(AnyObject[ tch[ j ] ].zPosition) <= i + (int)(AnyObject[ i ].zPosition))
					{
						tch.Add( i );
					}
				}
			}
		}
		if( tch.Count != 0 )
		{
			// Rebuilt from the last kept hit backwards.
			AnyTouches.Clear();
			for( int i = 0; i < tch.Count; i++ )
			{
				// 後で登録したものから順に追加する。
				int j = tch.Count - 1 - i;
				int j2 = tch[ j ];
				AnyTouches.Add( AnyObject[ j2 ] );
				if( AnyObject[ j2 ].alpha !=0 ) break;	// alpha==０のものは下のものも拾う
			}
		}
		else
		{
			// Cleared when nothing is under the pointer.
			AnyTouches.Clear();
		}
	}


	//_____________________________________________________________
	// Timer処理

	public static void SKTimerTree()
	{
		// Subtracts one step from each timer and fires it at zero or below. The reload adds the
		// full interval to the remainder, so overshoot carries into the next period. Example:
		// interval 0.5 with 1/60 steps fires about every 30 calls.
		for( int i=0; i< TimerObject.Count; i++ )
		{
			TimerObject[ i ].cnt[ 0 ] -= TimerObject[ i ].cnt[ 2 ];
			if( TimerObject[ i ].cnt[ 0 ] <= 0 )
			{
				TimerObject[ i ].cnt[ 0 ] = TimerObject[ i ].cnt[ 1 ]  + TimerObject[ i ].cnt[ 0 ];
				TimerObject[ i ].func();
			}
		}
	}


	//------------------------------------------

	public static void SKTransitionTree()
	{
		// Steps only the first queued transition per call; the loop always breaks. On its first
		// step the old scene's objects are destroyed and Scene_str switches to the target, so from
		// then on only the captured render texture shows the old scene.
		int i = 0;
		while( i < SKTranObject.Count )
		{
			if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
			{
				SceneObjectClear();
				Scene_str = SKTranObject[ i ].scene2;
				Scene_flg[ 0 ] = 1;
				Scene_flg[ 1 ] = 1;
				Cmn.renderTexture_camera_off( Cmn.camera2 );
			}

			// Effect 0 shows the captured scene once on mesh 0 and does nothing more until it
			// ends.
			if( SKTranObject[ i ].funcNum == 0 )
			{
				if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
				{
					Cmn.mesh_on( 0,
						SKTranObject[ i ].textureNum,
						320, 568, -1000 );
				}
			}
			else if( SKTranObject[ i ].funcNum == 1 )
			{
				if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
				{
					Cmn.mesh_on( 0,
						SKTranObject[ i ].textureNum,
						320,568, 5000 );
				}

				// The same value −1/sec goes to mesh_color on every step; for sec = 30 that is
				// about −0.033.
				float ww = ( -1 / SKTranObject[ i ].sec ) * 1;
				Cmn.mesh_color( 0, ww, ww, ww, 0 );
			}
			else if( SKTranObject[ i ].funcNum == 2 )
			{
				if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
				{
					Cmn.mesh_on( 0,
						SKTranObject[ i ].textureNum,
						320, 568, 5000 );
					// The new scene is rendered into slot 1 through camera3 while the objects and
					// camera3 are moved out of the way by 2000.
					Cmn.renderTexture_camera_on( Cmn.camera3, Cmn.renderTextureTBL[ 1 ].texture );	// 移動後画面Objectをrender
					SKTranObject[ i ].textureNum2 = 1;
					// 移動前の画面が見えないように画面外に初期位置を移動させる。
					Cmn.ObjectMove( 2000, 0 );
					Cmn.CameraMove( Cmn.camera3, 2000, 0 );
				}
				else if( SKTranObject[ i ].Mcnt[ 0 ] == 1 )
				{
					// On step 1 mesh 1 takes the new scene's capture and camera3 stops rendering.
					Cmn.mesh_on( 1,
						SKTranObject[ i ].textureNum2,
						320, 568, 4999 );
					Cmn.renderTexture_camera_off( Cmn.camera3 );
				}
				else if( SKTranObject[ i ].sec <= SKTranObject[ i ].Mcnt[ 0 ] )
				{
					// On the last step objects and camera3 return to their normal places.
					Cmn.ObjectMove( 0, 0 );
					Cmn.CameraReset( Cmn.camera3 );
				}


				// The angle grows by 180/sec per step. Example: sec 20 reaches 90 degrees on step
				// 10, when mesh 1 is shown again with 5001 instead of 4999.
				float rr = (180 / SKTranObject[ i ].sec ) * SKTranObject[ i ].Mcnt[ 0 ];		// 左右入れ替えは180度
				if( 90 <= rr )
				{
					Cmn.mesh_on( 1,
						SKTranObject[ i ].textureNum2,
						320, 568, 5001 );
				}

				Cmn.mesh_rotate( 0, rr, 0, 0 );
				// Mesh 1 stays 180 degrees behind mesh 0, so it faces forward once mesh 0 has
				// turned away.
				Cmn.mesh_rotate( 1, rr-180, 0, 0 );
			}
			else if( SKTranObject[ i ].funcNum == 3 )
			{
				if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
				{
					Cmn.mesh_on( 0,
						SKTranObject[ i ].textureNum,
						320, 568, 5000 );
					Cmn.renderTexture_camera_on( Cmn.camera3, Cmn.renderTextureTBL[ 1 ].texture );	// 移動後画面Objectをrender
					SKTranObject[ i ].textureNum2 = 1;
					// 移動前の画面が見えないように画面外に初期位置を移動させる。
					Cmn.ObjectMove( 2000, 0 );
					Cmn.CameraMove( Cmn.camera3, 2000, 0 );
				}
				else if( SKTranObject[ i ].Mcnt[ 0 ] == 1 )
				{
					Cmn.mesh_on( 1,
						SKTranObject[ i ].textureNum2,
						320, 568, 4999 );
					Cmn.renderTexture_camera_off( Cmn.camera3 );
				}
				else if( SKTranObject[ i ].sec <= SKTranObject[ i ].Mcnt[ 0 ] )
				{
					Cmn.ObjectMove( 0, 0 );
					Cmn.CameraReset( Cmn.camera3 );
				}


				// Same timing as the horizontal flip, turning around the second axis instead.
				float rr = (180 / SKTranObject[ i ].sec ) * SKTranObject[ i ].Mcnt[ 0 ];		// 上下入れ替えは180度
				if( 90 <= rr )
				{
					Cmn.mesh_on( 1,
						SKTranObject[ i ].textureNum2,
						320, 568, 5001 );
				}
				Cmn.mesh_rotate( 0, 0, rr, 0 );
				Cmn.mesh_rotate( 1, 0, rr-180, 0 );
			}
			else if( SKTranObject[ i ].funcNum == 4 )
			{
				if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
				{
					Cmn.mesh_on( 2,
						SKTranObject[ i ].textureNum,
						320,568, 5000 );

					Cmn.mesh_on( 3,
						SKTranObject[ i ].textureNum,
						640,568, 5000 );
				}

				// Meshes 2 and 3 both show the old scene and slide apart by 320 × (step + 1)/sec
				// each. Example: sec 10 moves them 32 on step 0.
				float ww = ( 320/ SKTranObject[ i ].sec ) * ( SKTranObject[ i ].Mcnt[ 0 ] + 1);

				Cmn.mesh_move( 2, 320 - ww, 568, 0 );
				Cmn.mesh_move( 3, 640 + ww, 568, 0 );
				float ww2 = ( -1 / SKTranObject[ i ].sec ) * 1;
				Cmn.mesh_color( 0,  0, 0, 0, ww2 );
			}
			else if( SKTranObject[ i ].funcNum == 5 )
			{
				if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
				{
					Cmn.mesh_on( 0,
						SKTranObject[ i ].textureNum,
						320, 568, 5000 );
					// Meshes 2 and 3 show the new scene's capture and start at the two outer
					// positions.
					SKTranObject[ i ].textureNum2 = 1;
					Cmn.mesh_on( 2,
						SKTranObject[ i ].textureNum2,
						0, 568, 5001 );
					Cmn.mesh_on( 3,
						SKTranObject[ i ].textureNum2,
						640, 568, 5001 );
					SKTranObject[ i ].Mflg[ 0 ] = 0;
					Cmn.renderTexture_camera_on( Cmn.camera3, Cmn.renderTextureTBL[ 1 ].texture );	// 移動後画面Objectをrender
					// 移動前の画面が見えないように画面外に初期位置を移動させる。
					Cmn.ObjectMove( 2000, 0 );
					Cmn.CameraMove( Cmn.camera3, 2000, 0 );
				}
				else if( SKTranObject[ i ].Mcnt[ 0 ] == 1 )
				{
					Cmn.renderTexture_camera_off( Cmn.camera3 );
					Cmn.ObjectMove( 0, 0 );
					Cmn.CameraReset( Cmn.camera3 );
				}

				if( SKTranObject[ i ].Mflg[ 0 ] == 0 )
				{
					// The two halves slide toward each other by 320 × step/sec.
					float wx = ( 320 / SKTranObject[ i ].sec )  * SKTranObject[ i ].Mcnt[ 0 ];
					Cmn.mesh_move( 2, 0 + wx, 568, 0 );
					Cmn.mesh_move( 3, 960 - wx, 568, 0 );
				}
				else
				{
					// 縮小しながら薄くする。
					float xx = 1 - 1 / SKTranObject[ i ].sec * ( SKTranObject[ i ].Mcnt[ 0 ] + 1);
					Cmn.mesh_scale( 0, xx, xx, 0 );
					float xx2 = -1 / SKTranObject[ i ].sec;
					Cmn.mesh_color( 0,  0, 0, 0, xx2 );
				}
			}
			else if( SKTranObject[ i ].funcNum == 6 )
			{
				if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
				{
					Cmn.mesh_on( 4,
						SKTranObject[ i ].textureNum,
						320, 568, 5000 );

					Cmn.mesh_on( 5,
						SKTranObject[ i ].textureNum,
						320, 0, 5000 );
				}

				// Meshes 4 and 5 slide apart vertically by 568 × (step + 1)/sec.
				float r = 568 / SKTranObject[ i ].sec  * ( SKTranObject[ i ].Mcnt[ 0 ] + 1);

				Cmn.mesh_move( 4, 320, 568 + r, 0 );
				Cmn.mesh_move( 5, 320, 0 - r, 0 );
				float rr = -1 / SKTranObject[ i ].sec * 1;
				Cmn.mesh_color( 0,  0, 0, 0, rr );
			}
			else if( SKTranObject[ i ].funcNum == 7 )
			{
				if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
				{
					Cmn.mesh_on( 0,
						SKTranObject[ i ].textureNum,
						320, 568, 5000 );
				}
				// Mesh 0, holding the old scene, slides off in the given direction; any
				// unrecognized direction string is treated as left.
				if( SKTranObject[ i ].move == "SKTransitionDirectionUp" )
				{
					float r = 1136 / SKTranObject[ i ].sec  * ( SKTranObject[ i ].Mcnt[ 0 ] + 1);
					Cmn.mesh_move( 0, 320, 568 + r, 0 );
				}
				else if( SKTranObject[ i ].move == "SKTransitionDirectionDown" )
				{
					float r = 1136 / SKTranObject[ i ].sec  * ( SKTranObject[ i ].Mcnt[ 0 ] + 1);
					Cmn.mesh_move( 0, 320, 568 - r, 0 );
				}
				else if( SKTranObject[ i ].move == "SKTransitionDirectionRight" )
				{
					float r = 640 / SKTranObject[ i ].sec  * ( SKTranObject[ i ].Mcnt[ 0 ] + 1);
					Cmn.mesh_move( 0, 320 + r, 568, 0 );
				}
				else
				{
					// 左
					float r = 640 / SKTranObject[ i ].sec  * ( SKTranObject[ i ].Mcnt[ 0 ] + 1);
					Cmn.mesh_move( 0, 320 - r, 568, 0 );
				}
			}
			// 新しいシーンを画面外から移動させて出現させる。
			else if( SKTranObject[ i ].funcNum == 8 )
			{
				// Mesh 1 starts offset by a full distance in the given direction and slides back
				// to the center.
				if( SKTranObject[ i ].Mcnt[ 0 ] == 0 )
				{
					Cmn.mesh_on( 0,
						SKTranObject[ i ].textureNum,
						320, 568, 5000 );
					SKTranObject[ i ].textureNum2 = 1;

					if( SKTranObject[ i ].move == "SKTransitionDirectionUp" )
					{
						Cmn.mesh_on( 1,
							SKTranObject[ i ].textureNum,
							320, 568 + 1136, 5001 );
					}
					else if( SKTranObject[ i ].move == "SKTransitionDirectionDown" )
					{
						Cmn.mesh_on( 1,
							SKTranObject[ i ].textureNum,
							320, 568 - 1136, 5001 );
					}
					else if( SKTranObject[ i ].move == "SKTransitionDirectionRight" )
					{
						Cmn.mesh_on( 1,
							SKTranObject[ i ].textureNum,
							320 + 640, 568, 5001 );
					}
					else	// 左
					{
						Cmn.mesh_on( 1,
							SKTranObject[ i ].textureNum,
							320 - 640, 568, 5001 );
					}
					Cmn.renderTexture_camera_on( Cmn.camera3, Cmn.renderTextureTBL[ 1 ].texture );	// 移動後画面Objectをrender
					// 移動前の画面が見えないように画面外に初期位置を移動させる。
					Cmn.ObjectMove( 2000, 0 );
					Cmn.CameraMove( Cmn.camera3, 2000, 0 );
				}
				else if( SKTranObject[ i ].Mcnt[ 0 ] == 1 )
				{
					Cmn.renderTexture_camera_off( Cmn.camera3 );
					Cmn.ObjectMove( 0, 0 );
					Cmn.CameraReset( Cmn.camera3 );
				}
				// Uses the step count without +1, so the offset reaches zero exactly on step sec.
				int ccc = SKTranObject[ i ].Mcnt[ 0 ];
				if( SKTranObject[ i ].move == "SKTransitionDirectionUp" )
				{
					float r = 1136 / SKTranObject[ i ].sec * ccc;
					Cmn.mesh_move( 1, 320, 568 + 1136 - r, 0 );
				}
				else if( SKTranObject[ i ].move == "SKTransitionDirectionDown" )
				{
					float r = 1136 / SKTranObject[ i ].sec * ccc;
					Cmn.mesh_move( 1, 320, 568 - 1136 + r, 0 );
				}
				else if( SKTranObject[ i ].move == "SKTransitionDirectionRight" )
				{
					float r = 640 / SKTranObject[ i ].sec * ccc;
					Cmn.mesh_move( 1, 320 + 640 - r, 568, 0 );
				}
				else	// 左
				{
					float r = 640 / SKTranObject[ i ].sec * ccc;
					Cmn.mesh_move( 1, 320 - 640 + r, 568, 0 );
				}
			}

			// 最終フレームの次のフレームで終了する。
			if( SKTranObject[ i ].sec <= SKTranObject[ i ].Mcnt[ 0 ] )
			{
				Cmn.mesh_off( 0 );
				Cmn.mesh_off( 1 );
				Cmn.mesh_off( 2 );
				Cmn.mesh_off( 3 );
				Cmn.mesh_off( 4 );
				Cmn.mesh_off( 5 );

				// Clears every queued transition, not only the one that finished.
				SKTranObject.Clear();	// 終わったら消す
				break;
			}
			else
			{
				SKTranObject[ i ].Mcnt[ 0 ] += 1;
			}
			break; // 1フレームに1つだけ処理する。
		}
	}

  // 疑似乱数生成関数  0以上65536未満の整数を返す
  public int arc4random()
  {
    return (int)(UnityEngine.Random.value * 65536);
  }

	// 疑似乱数生成関数
	// 通常は0以上1未満の値を返す
	public static float random()
	{
		// Random.value can return exactly 1, so it is replaced by 0.99 to keep the result below 1.
		float ret = UnityEngine.Random.value;
		if( 1 <= ret )
		{
			ret = 0.99f;
		}
		return ret;
	}

	// 疑似乱数生成関数  0以上rnd未満の値を返す
	public static float random( float rnd )
	{
		// Example: rnd 10 gives at most 9.99.
		float ret = UnityEngine.Random.value;
		if( 1 <= ret )
		{
			ret = 0.999f;
		}

		return ret * rnd;
	}

	// 疑似乱数生成関数  0以上rnd未満の値を返す
	public static double random( double rnd )
	{
		double ret = UnityEngine.Random.value;

		if( 1 <= ret )
		{
			ret = 0.999f;
		}

		return ret * rnd;
	}

	// 疑似乱数生成関数
	// 通常はrnd1以上、rnd2未満の値を返す
	public static float randomRange( float rnd1, float rnd2 )
	{
		// Example: (5, 15) with a value of 0.5 gives 10. If rnd1 exceeds rnd2, results fall
		// between rnd2 and rnd1.
		float r = rnd2 - rnd1;
		float ret = UnityEngine.Random.value;
		if( 1 <= ret )
		{
			ret = 0.999f;
		}

		return ret * r + rnd1;
	}

	/// <summary>
	/// Only for "mp3": names starting with "BGM" go under BGM/, and all others under SE/. A name
	/// shorter than 3 characters makes Substring throw ArgumentOutOfRangeException.
	/// </summary>
	public static string pathForResource( string name, string type )
	{
		string wa;
		if( type == "mp3" )
		{
			wa = name.Substring( 0, 3 );
			if( wa == "BGM" )
			{
				wa = "BGM/" + name;
			}
			else
			{
				wa = "SE/" + name;
			}
		}
		else
		{
			wa = name;
		}
		return wa;
	}


	/// <summary>
	/// Fixed results for the calls that have no counterpart here.
	/// </summary>
	public string NSUUID()
	{
		return "uuid";
	}

	public void CLLocationManager()
	{

	}
	public void CLLocationDegrees()
	{

	}
	public void startUpdatingLocation()
	{

	}
	public static NSNumberFormatter NSDateFormatter()
	{
		return new NSNumberFormatter();

	}

	public static int NSDate()
	{
		return 0;
	}
	public static string NSURL( string url )
	{
		return url;
	}
	public static string NSMutableURLRequest( string url )
	{
		return url;
	}
	public string ToString( int num )
	{
		return num.ToString();
	}

	public string ToString( string str )
	{
		return str;
	}
	// ここから　線光吹き上がりエフェクト

	public static List<float[]> bj_lz_effect_tbl = new List<float[]>();
	/// <summary>
	/// Per-line counters, one per line created by bj_lz_effect_init.
	/// </summary>
	public static List<int> bj_lz_effect_cnt = new List<int>();
	public static int bj_lz_effect_num = 36; // 光の線の数
	public static float bj_lz_effect_time = 60f; // 光の線の寿命
	/// <summary>
	/// Works only when cnt is 0: creates MaxNum additive line nodes, adds them to the scene, and
	/// stores for each a cubic curve in eight floats: start (sx,sy), two random control points and
	/// end (ex,ey). The lifetime is reset to set_time_num steps.
	/// </summary>
	public void bj_lz_effect_init( float sx, float sy, float ex, float ey, List<SKLineNode> Line , string TexName, int MaxNum, float TimeCnt, float w, int cnt )
	{
		if( cnt == 0 )
		{
			bj_lz_effect_num = MaxNum;
			bj_lz_effect_time = Main.set_time_num;
			bj_lz_effect_tbl.Clear();
			bj_lz_effect_cnt.Clear();
			for( int i=0; i<MaxNum; i++ )
			{
				// Line[i] assumes the list was empty before this call, since the new nodes are
				// indexed from 0.
				Line.Add( new SKLineNode( TexName ));
				Line[ i ].globalCompositeOperation = "light";
				addChild( Line[ i ] );
				int cnt2 = (int)( ( random() * ( ( bj_lz_effect_time  / 6 ) ) ) );
				cnt2 *= -1;
				bj_lz_effect_cnt.Add( cnt2 + 1 );
				bj_lz_effect_tbl.Add( new float[ 8 ] );
				bj_lz_effect_tbl[ i ][ 0 ] = sx;
				bj_lz_effect_tbl[ i ][ 1 ] = sy;
				bj_lz_effect_tbl[ i ][ 6 ] = ex;
				bj_lz_effect_tbl[ i ][ 7 ] = ey;
				{
					float rx;
					float ry;
					float rz;
					float xr = random() * 360;
					float xr_x, xr_y;
					xr_y = Mathf.Sin( xr * Mathf.PI / 180 );
					xr_x = Mathf.Cos( xr * Mathf.PI / 180 );
					rx = random() * 480;
					rx = 720 + rx; 
					ry = 0;
					// Rotating (rx, 0) by xr degrees puts the control point at distance rx in
					// direction xr. Example: xr 90 and rx 800 give (0, 800), stored as (320,
					// 1368). The first control point lies between 720 and 1200 from that center.
					rz = ( rx * xr_x ) - ( ry * xr_y );
					ry = ( rx * xr_y ) + ( ry * xr_x );
					bj_lz_effect_tbl[ i ][ 2 ] = rz + 320;
					bj_lz_effect_tbl[ i ][ 3 ] = ry + 568;


					xr = random() * 360;
					xr_y = Mathf.Sin( xr * Mathf.PI / 180 );
					xr_x = Mathf.Cos( xr * Mathf.PI / 180 );
					rx = random() * 960;

					// The second control point lies between 240 and 1200 from the same center.
					rx = 0 + rx + 240; 
					ry = 0;
					rz = ( rx * xr_x ) - ( ry * xr_y );
					ry = ( rx * xr_y ) + ( ry * xr_x );
					bj_lz_effect_tbl[ i ][ 4 ] = rz + 320;
					bj_lz_effect_tbl[ i ][ 5 ] = ry + 568;
				}
			}
			bj_lz_effect_cnt[0] = 1;
		}
		return;
	}
	/// <summary>
	/// Redraws every line at the same step cnt + 1; Line and the tables must hold at least MaxNum
	/// entries from a matching init call.
	/// </summary>
	public void bj_lz_effect( List<SKLineNode> Line, string TexName, int MaxNum, float TimeCnt, float w, int cnt)
	{
		for( int i=0; i<MaxNum; i++ )
		{
			bj_lz_draw( Line[ i ], bj_lz_effect_tbl[ i ], cnt+1, bj_lz_effect_time, w, 1.0f );
			bj_lz_effect_cnt[ i ] = bj_lz_effect_cnt[ i ] + 1;
		}
		return;
	}
	/// <summary>
	/// Draws curve samples from a tail index i4 to the head cnt, dropping samples beyond tc2, so
	/// the line grows from the start. Once cnt passes two thirds of tc2 the tail follows, and alpha
	/// fades over the last 10 steps. Example tc2 60: at cnt 95 the tail is 55, 60 − 55 = 5 gives
	/// alpha 0.5, and samples 55 to 60 are drawn.
	/// </summary>
	public void bj_lz_draw( SKLineNode line, float[] bj_info, int cnt, float tc2, float w, float alpha )
	{
		int i, i2, i4;
		float xx, yy, a;
		float wa = 0;
		if( cnt < 1 ) return;
		line.beginPath();
		line.lineWidth = w;
		line.alpha = alpha;
		i4 = 0;
		i = (int)((tc2 / 3) * 2);
		if( i < cnt )
		{
			i4 = cnt - i;
			if( ( tc2 - i4 ) <= (10) )
			{
				line.alpha = ( tc2 - i4 ) * 0.1f;
			}
		}
		// Past the end the fade would go negative, so alpha is kept at 0.
		if( line.alpha < 0 ) line.alpha = 0;
		for( i2 = i4; i2 < cnt + 1; i2++ )
		{
			if( i2 <= tc2 )
			{
				a = ( ( i2 - wa ) * ( 1 / tc2 ) );
				float[] r;
				if( bj_info.Length == 6 )
				{
					r = get_bj_point2( a, bj_info[0],bj_info[1], bj_info[2],bj_info[3], bj_info[4],bj_info[5] );
				}
				else
				{
					r = get_bj_point3( a, bj_info[0],bj_info[1], bj_info[2],bj_info[3], bj_info[4],bj_info[5], bj_info[6],bj_info[7] );
				}
				xx = r[ 0 ];
				yy = r[ 1 ];
				if( i2 == i4 )
				{
					line.moveTo( xx, yy );
				}
				else
				{
					line.lineTo( xx, yy );
				}
			}
			else
			{
			break;
			}
		}
	}
	// 直線上の位置
	public static float[] get_bj_point1(float ts, float x1, float y1, float x2, float y2)
	{
		// Linear interpolation: t = 0 gives (x1,y1) and t = 1 gives (x2,y2). Example: t 0.25
		// between (0,0) and (100,40) gives (25,10).
		double t, t2, temp_x, temp_y;
		t = ts;
		t2 = 1 - t;
		temp_x = ( t * x2 )+ ( t2 * x1 );
		temp_y = ( t * y2 )+ ( t2 * y1 );
		float x = (float)temp_x ;
		float y = (float)temp_y ;
		return new float[]{x, y};
	}
	// ２次ベジエ曲線上の位置
	public static float[] get_bj_point2( float ts, float x1, float y1, float x2, float y2, float x3, float y3 )
	{
		// Quadratic Bezier with start x1, control x2 and end x3. Example: at t 0.5 the weights are
		// 0.25, 0.5 and 0.25.
		double t, t2, temp_x, temp_y;
		t = ts;
		t2 = 1 - t;
		temp_x = ( t*t*x3 ) + ( 2*t*t2*x2 ) + ( t2*t2*x1 );
		temp_y = ( t*t*y3 ) + ( 2*t*t2*y2 ) + ( t2*t2*y1 );
		float x = (float)temp_x ;
		float y = (float)temp_y ;
		return new float[]{x, y};
	}
	// ３次ベジエ曲線上の位置
	public static float[] get_bj_point3( float ts, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4 )
	{
		// Cubic Bezier with start x1, controls x2 and x3, and end x4. Example: at t 0.5 the
		// weights are 1/8, 3/8, 3/8 and 1/8.
		double t, t2, temp_x, temp_y;
		t = ts;
		t2 = 1 - t;
		temp_x = ( t*t*t*x4 ) + ( 3*t*t*t2*x3 ) + ( 3*t*t2*t2*x2 ) + ( t2*t2*t2*x1 );
		temp_y = ( t*t*t*y4 ) + ( 3*t*t*t2*y3 ) + ( 3*t*t2*t2*y2 ) + ( t2*t2*t2*y1 );
		float x = (float)temp_x ;
		float y = (float)temp_y ;
		return new float[]{x, y};
	}

	// 半径lenで角度rの位置。X、Yそれぞれに倍率kx、kyを掛ける。
	public static float[] get_cl_point( float len, float r, float kx, float ky )
	{
		// Returns (len·cos r·kx, len·sin r·ky) with r in degrees. Example: len 10 and r 90 give
		// (0, 10·ky).
		float stx, sty, x, y;
		float rx1, ry1;
		rx1 = Mathf.Sin( r * Mathf.PI / 180 );
		ry1 = Mathf.Cos( r * Mathf.PI / 180 );
		stx = len;
		sty = 0;
		x = ( stx * ry1 ) - ( sty * rx1 );
		y = ( stx * rx1 ) + ( sty * ry1 );
		x *= kx;
		y *= ky;
		
		return new float[]{x, y};
	}

	//中心位置を基準にして回転させるときの位置計算
	public static float[] get_cl_point2( float cx, float cy, float px, float py, float r, float kx, float ky )
	{
		// Rotates (px,py) around (cx,cy) by r degrees and returns the offset from the center
		// scaled by kx and ky; the caller adds the center back. Example: center (0,0), point
		// (10,0) and r 90 give (0,10).
		float stx, sty, x, y;
		float rx1, ry1;
		float sx, sy;

		sx = px - cx;
		sy = py - cy;

		rx1 = Mathf.Sin( r * Mathf.PI / 180 );
		ry1 = Mathf.Cos( r * Mathf.PI / 180 );
		stx = sx;
		sty = sy;
		x = ( stx * ry1 ) - ( sty * rx1 );
		y = ( stx * rx1 ) + ( sty * ry1 );
		x *= kx;
		y *= ky;

		return new float[]{x, y};
	}

}
