// Browser tests of the tab control through the demo page, against the site that test.sh serves.
const { test, before, after } = require("node:test");
const assert = require("node:assert");
const { chromium } = require("playwright-core");

const site = "http://127.0.0.1:8080/";
let browser;
let page;

before(async () =>
{
    browser = await chromium.launch({
        executablePath: "/usr/bin/chromium",
        args: ["--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run", "--disable-background-networking", "--disable-component-update", "--disable-sync"]
    });
    page = await browser.newPage();
});

after(() => browser.close());

test("the control renders headers, hidden panels and the selection field", async () =>
{
    await page.goto(site);
    const headers = page.locator(".TabPageSelectionTitle");
    assert.deepStrictEqual((await headers.allTextContents()).map(t => t.trim()), ["Basic", "Personal"]);
    assert.match(await headers.nth(1).getAttribute("onclick"), /^ChangeTab\('InfoTabCtrl', 'PersonalInfoTabPage', 'fade', 'fade', '300'\)$/);
    assert.strictEqual(await page.locator("#BasicInfoTabPage input[type=text]").count(), 1);
    assert.strictEqual(await page.locator("#PersonalInfoTabPage input[value=Test]").count(), 1);
    assert.strictEqual(await page.locator("#PersonalInfoTabPage .TabPageTitle").textContent().then(t => t.trim()), "Personal");
    assert.strictEqual(await page.locator("#PersonalInfoTabPage").getAttribute("style"), "display:none;");
    assert.strictEqual(await page.locator("input[type=hidden]#InfoTabCtrl_SelectedTab").count(), 1);
    assert.match(await page.content(), /<script type="text\/javascript">ChangeTab\('InfoTabCtrl', 'BasicInfoTabPage'/);
});

test("a header click switches the shown tab and records it", async () =>
{
    await page.goto(site);
    assert.ok(await page.isVisible("#BasicInfoTabPage"));
    assert.ok(await page.isHidden("#PersonalInfoTabPage"));
    assert.strictEqual(await page.inputValue("#InfoTabCtrl_SelectedTab"), "BasicInfoTabPage");
    assert.ok(await page.evaluate(() => { $("#PersonalInfoTabPageTitleCtrl").click(); return $("#BasicInfoTabPage").is(":animated"); }));
    await page.waitForSelector("#BasicInfoTabPage", { state: "hidden" });
    await page.waitForSelector("#PersonalInfoTabPage", { state: "visible" });
    assert.strictEqual(await page.inputValue("#InfoTabCtrl_SelectedTab"), "PersonalInfoTabPage");
});

test("Test posts back, fills the box and keeps the selected tab", async () =>
{
    await page.goto(site);
    await page.click("#PersonalInfoTabPageTitleCtrl");
    await page.waitForSelector("#PersonalInfoTabPage", { state: "visible" });
    await Promise.all([page.waitForNavigation(), page.click("input[value=Test]")]);
    assert.strictEqual(await page.inputValue("#BasicInfoTabPage input[type=text]"), "Test OK. :)");
    assert.ok(await page.isVisible("#PersonalInfoTabPage"));
    assert.ok(await page.isHidden("#BasicInfoTabPage"));
});

test("a posted tab Id that no tab has falls back to the first tab", async () =>
{
    await page.goto(site);
    await page.click("#PersonalInfoTabPageTitleCtrl");
    await page.waitForSelector("#PersonalInfoTabPage", { state: "visible" });
    await page.evaluate(() => document.getElementById("InfoTabCtrl_SelectedTab").value = "NoSuchTabPage");
    await Promise.all([page.waitForNavigation(), page.click("input[value=Test]")]);
    assert.ok(await page.isVisible("#BasicInfoTabPage"));
    assert.ok(await page.isHidden("#PersonalInfoTabPage"));
    assert.strictEqual(await page.inputValue("#InfoTabCtrl_SelectedTab"), "BasicInfoTabPage");
});
